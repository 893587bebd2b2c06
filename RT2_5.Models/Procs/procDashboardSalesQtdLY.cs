/*
 * Two-layer row type over Entity; the sealed class relays its DataRowBuilder to the abstract base,
 * which relays it on.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesQtdLYDataRow : Entity
    {
        protected procDashboardSalesQtdLYDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesQtdLY : procDashboardSalesQtdLYDataRow
    {
        public procDashboardSalesQtdLY(DataRowBuilder builder) : base(builder) { }
    }
}
