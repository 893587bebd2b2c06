/*
 * Maps a QuickBooks customer receivables voids row onto typed properties. It has the same five
 * columns and types as viewQuickBooksCustomerAr, with descriptors naming
 * viewQuickBooksCustomerArVoids. As in the other classes, properties only read and write stored
 * values through their descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksCustomerArVoidsDataRow : Entity
    {
        protected viewQuickBooksCustomerArVoidsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of these descriptors is built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArVoids), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArVoids), "CustomerId", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArVoids), "EndDate", typeof(DateTime));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArVoids), "StoreName", typeof(string));
        /// <summary>
        /// TransactionNumber is held as a string, like its counterpart in the other two receivables
        /// classes.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewQuickBooksCustomerArVoids), "TransactionNumber", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksCustomerArVoids : viewQuickBooksCustomerArVoidsDataRow
    {
        /// <summary>
        /// Forwards the builder through the protected base constructor.
        /// </summary>
        public viewQuickBooksCustomerArVoids(DataRowBuilder builder) : base(builder) { }
    }
}
