/*
 * Sealed Entity row type whose constructor passes the DataRowBuilder through its abstract base
 * unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesQtdDataRow : Entity
    {
        protected procDashboardSalesQtdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesQtd : procDashboardSalesQtdDataRow
    {
        public procDashboardSalesQtd(DataRowBuilder builder) : base(builder) { }
    }
}
