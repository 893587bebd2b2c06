/*
 * Sealed row class on an abstract Entity base; its constructor relays the DataRowBuilder through
 * the chain.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesMtdDataRow : Entity
    {
        protected procDashboardSalesMtdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesMtd : procDashboardSalesMtdDataRow
    {
        public procDashboardSalesMtd(DataRowBuilder builder) : base(builder) { }
    }
}
