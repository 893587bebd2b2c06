/*
 * Gives a row type one decimal column, RoundToNearest, declared on the abstract base; the sealed
 * class only forwards the builder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class GetPriceLevelFormulaDataRow : Entity
    {
        protected GetPriceLevelFormulaDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptor names the sealed subclass as owner even though it sits on this base, and
        /// the property below uses it as its only key for reads and writes.
        /// </summary>
        public static readonly EntityColumn RoundToNearestEntityColumn = new EntityColumn(typeof(GetPriceLevelFormula), "RoundToNearest", typeof(decimal));
        public decimal RoundToNearest { get => GetColumnValue<decimal>(RoundToNearestEntityColumn); set => SetColumnValue(RoundToNearestEntityColumn, value); }
    }

    public sealed partial class GetPriceLevelFormula : GetPriceLevelFormulaDataRow
    {
        public GetPriceLevelFormula(DataRowBuilder builder) : base(builder) { }
    }
}
