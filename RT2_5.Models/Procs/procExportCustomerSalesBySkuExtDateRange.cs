/*
 * Two-level row type over IdeaBlade's Entity: constructing the sealed class sends the
 * DataRowBuilder through the abstract base to the Entity constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procExportCustomerSalesBySkuExtDateRangeDataRow : Entity
    {
        protected procExportCustomerSalesBySkuExtDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procExportCustomerSalesBySkuExtDateRange : procExportCustomerSalesBySkuExtDateRangeDataRow
    {
        public procExportCustomerSalesBySkuExtDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
