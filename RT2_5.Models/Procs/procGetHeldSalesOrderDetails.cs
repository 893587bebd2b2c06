/*
 * Two-level row type on Entity; the sealed class relays its DataRowBuilder to the abstract base,
 * which forwards it to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetHeldSalesOrderDetailsDataRow : Entity
    {
        protected procGetHeldSalesOrderDetailsDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetHeldSalesOrderDetails : procGetHeldSalesOrderDetailsDataRow
    {
        public procGetHeldSalesOrderDetails(DataRowBuilder builder) : base(builder) { }
    }
}
