/*
 * Declares the Entity row pair for procTotalSalesByDateRange. The sealed class passes its
 * DataRowBuilder through the protected base constructor to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTotalSalesByDateRangeDataRow : Entity
    {
        protected procTotalSalesByDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTotalSalesByDateRange : procTotalSalesByDateRangeDataRow
    {
        /// <summary>
        /// This is the public constructor; it forwards the builder unchanged.
        /// </summary>
        public procTotalSalesByDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
