/*
 * Gives an abstract Entity base and a sealed row type, each with just a constructor passing the
 * DataRowBuilder upward; neither class maps any columns or exposes properties.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procProductSalesByVendorInvGroupAndDateDataRow : Entity
    {
        protected procProductSalesByVendorInvGroupAndDateDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procProductSalesByVendorInvGroupAndDate : procProductSalesByVendorInvGroupAndDateDataRow
    {
        public procProductSalesByVendorInvGroupAndDate(DataRowBuilder builder) : base(builder) { }
    }
}
