/*
 * Sealed row type over Entity whose constructor forwards the DataRowBuilder through an abstract
 * base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesYtdDataRow : Entity
    {
        protected procDashboardSalesYtdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesYtd : procDashboardSalesYtdDataRow
    {
        public procDashboardSalesYtd(DataRowBuilder builder) : base(builder) { }
    }
}
