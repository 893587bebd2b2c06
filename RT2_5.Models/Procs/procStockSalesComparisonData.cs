/*
 * Declares a sealed row type over an abstract Entity base; each class has only a constructor
 * passing the DataRowBuilder upward, and no columns or properties are defined.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStockSalesComparisonDataDataRow : Entity
    {
        protected procStockSalesComparisonDataDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procStockSalesComparisonData : procStockSalesComparisonDataDataRow
    {
        public procStockSalesComparisonData(DataRowBuilder builder) : base(builder) { }
    }
}
