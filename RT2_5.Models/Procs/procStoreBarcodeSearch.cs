/*
 * Declares an abstract Entity row base and a sealed subclass; the constructors only forward the
 * DataRowBuilder, and no columns are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStoreBarcodeSearchDataRow : Entity
    {
        protected procStoreBarcodeSearchDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procStoreBarcodeSearch : procStoreBarcodeSearchDataRow
    {
        public procStoreBarcodeSearch(DataRowBuilder builder) : base(builder) { }
    }
}
