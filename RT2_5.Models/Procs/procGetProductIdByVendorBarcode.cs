/*
 * Row type over Entity in two layers: the sealed class passes its DataRowBuilder through the
 * abstract base to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetProductIdByVendorBarcodeDataRow : Entity
    {
        protected procGetProductIdByVendorBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetProductIdByVendorBarcode : procGetProductIdByVendorBarcodeDataRow
    {
        public procGetProductIdByVendorBarcode(DataRowBuilder builder) : base(builder) { }
    }
}
