/*
 * Row type built on Entity, where the sealed class hands the DataRowBuilder through the abstract
 * base to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesMtdLYDataRow : Entity
    {
        protected procDashboardSalesMtdLYDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesMtdLY : procDashboardSalesMtdLYDataRow
    {
        public procDashboardSalesMtdLY(DataRowBuilder builder) : base(builder) { }
    }
}
