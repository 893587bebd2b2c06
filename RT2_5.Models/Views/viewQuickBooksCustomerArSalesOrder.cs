/*
 * Maps a QuickBooks customer receivables sales-order row onto typed properties. It uses the same
 * five columns and types as viewQuickBooksCustomerAr, but its descriptors name
 * viewQuickBooksCustomerArSalesOrder. Because the two classes share no base beyond Entity, a
 * change to one column set does not carry over to the other.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksCustomerArSalesOrderDataRow : Entity
    {
        protected viewQuickBooksCustomerArSalesOrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor here carries the extra true argument.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArSalesOrder), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArSalesOrder), "CustomerId", typeof(long));
        /// <summary>
        /// EndDate is declared as DateTime, so its getter uses DateTime as the type argument.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArSalesOrder), "EndDate", typeof(DateTime));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArSalesOrder), "StoreName", typeof(string));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArSalesOrder), "TransactionNumber", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        /// <summary>
        /// The getter and descriptor types must stay matched. Here both are DateTime.
        /// </summary>
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksCustomerArSalesOrder : viewQuickBooksCustomerArSalesOrderDataRow
    {
        /// <summary>
        /// Forwards the builder to Entity through the base constructor.
        /// </summary>
        public viewQuickBooksCustomerArSalesOrder(DataRowBuilder builder) : base(builder) { }
    }
}
