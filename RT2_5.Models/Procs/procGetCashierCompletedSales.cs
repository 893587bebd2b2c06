/*
 * Declares a sealed row type on an abstract Entity base; its constructor passes the DataRowBuilder
 * along the chain unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetCashierCompletedSalesDataRow : Entity
    {
        protected procGetCashierCompletedSalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetCashierCompletedSales : procGetCashierCompletedSalesDataRow
    {
        public procGetCashierCompletedSales(DataRowBuilder builder) : base(builder) { }
    }
}
