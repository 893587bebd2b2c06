/*
 * Row type built on Entity, where the sealed class's constructor forwards the DataRowBuilder
 * through the abstract base unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCheckBarcodeExistsDataRow : Entity
    {
        protected procCheckBarcodeExistsDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCheckBarcodeExists : procCheckBarcodeExistsDataRow
    {
        public procCheckBarcodeExists(DataRowBuilder builder) : base(builder) { }
    }
}
