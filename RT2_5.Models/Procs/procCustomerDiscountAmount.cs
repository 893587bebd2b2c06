/*
 * Declares a sealed row type and abstract base over Entity; creating one passes the DataRowBuilder
 * straight through to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCustomerDiscountAmountDataRow : Entity
    {
        protected procCustomerDiscountAmountDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCustomerDiscountAmount : procCustomerDiscountAmountDataRow
    {
        public procCustomerDiscountAmount(DataRowBuilder builder) : base(builder) { }
    }
}
