/*
 * Types a customer-transaction row carrying an id, two customer codes, start and end dates, and a
 * status. As in the neighbouring row types, static EntityColumn descriptors define the columns.
 * The properties read and write through GetColumnValue and SetColumnValue with the same types the
 * descriptors declare. The abstract base holds everything, and the sealed subclass only adds the
 * public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSCustomerTransactionsDataRow : Entity
    {
        protected viewPOSCustomerTransactionsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "Id", typeof(long), true);
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "CustomerCode", typeof(long));
        /// <summary>
        /// EndDate is the one nullable column in this row. The descriptor uses typeof(DateTime?)
        /// and the property passes DateTime? to GetColumnValue, so both must change together.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "EndDate", typeof(DateTime?));
        /// <summary>
        /// LineItemCustomerCode is a separate column from CustomerCode. They can hold different
        /// values, and neither property reads the other.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "LineItemCustomerCode", typeof(long));
        /// <summary>
        /// StartDate, unlike EndDate, is non-nullable DateTime.
        /// </summary>
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPOSCustomerTransactions), "TransactionStatus", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public DateTime? EndDate { get => GetColumnValue<DateTime?>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long LineItemCustomerCode { get => GetColumnValue<long>(LineItemCustomerCodeEntityColumn); set => SetColumnValue(LineItemCustomerCodeEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
    }

    public sealed partial class viewPOSCustomerTransactions : viewPOSCustomerTransactionsDataRow
    {
        public viewPOSCustomerTransactions(DataRowBuilder builder) : base(builder) { }
    }
}
