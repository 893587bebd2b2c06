/*
 * Row class in two layers on Entity; the sealed type passes its DataRowBuilder up through the
 * abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesYtdLYDataRow : Entity
    {
        protected procDashboardSalesYtdLYDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesYtdLY : procDashboardSalesYtdLYDataRow
    {
        public procDashboardSalesYtdLY(DataRowBuilder builder) : base(builder) { }
    }
}
