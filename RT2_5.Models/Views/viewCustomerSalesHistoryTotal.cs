/*
 * Maps a customer sales-history view row that exposes only a customer code, through a single
 * static EntityColumn.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerSalesHistoryTotalDataRow : Entity
    {
        protected viewCustomerSalesHistoryTotalDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The one column in this type, built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerSalesHistoryTotal), "CustomerCode", typeof(long), true);
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
    }

    public sealed partial class viewCustomerSalesHistoryTotal : viewCustomerSalesHistoryTotalDataRow
    {
        public viewCustomerSalesHistoryTotal(DataRowBuilder builder) : base(builder) { }
    }
}
