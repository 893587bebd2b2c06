/*
 * Maps a customer report view row to two typed properties, a customer code and a store credit
 * amount, each read and written through a static EntityColumn.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerReportDataDataRow : Entity
    {
        protected viewCustomerReportDataDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// CustomerCode carries the extra true argument, and StoreCredit does not; they are the
        /// only two columns here.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerReportData), "CustomerCode", typeof(long), true);
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(viewCustomerReportData), "StoreCredit", typeof(decimal));
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public decimal StoreCredit { get => GetColumnValue<decimal>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
    }

    public sealed partial class viewCustomerReportData : viewCustomerReportDataDataRow
    {
        public viewCustomerReportData(DataRowBuilder builder) : base(builder) { }
    }
}
