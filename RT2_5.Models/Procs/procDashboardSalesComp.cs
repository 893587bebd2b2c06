/*
 * Two-level Entity row type whose sealed class forwards the DataRowBuilder to its abstract base
 * and on to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesCompDataRow : Entity
    {
        protected procDashboardSalesCompDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesComp : procDashboardSalesCompDataRow
    {
        public procDashboardSalesComp(DataRowBuilder builder) : base(builder) { }
    }
}
