/*
 * Exposes the four columns of viewStoreTransactionAmounts as typed properties. Unlike most sibling
 * views, it builds none of its columns with the extra true flag. The abstract base holds the
 * static descriptors and the accessors, and the sealed subclass is what gets constructed from a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewStoreTransactionAmountsDataRow : Entity
    {
        protected viewStoreTransactionAmountsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewStoreTransactionAmounts), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate is declared as non-nullable DateTime, and its accessor reads the same type; a
        /// change to one must be matched in the other.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewStoreTransactionAmounts), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreTransactionAmounts), "InvGroupId", typeof(long));
        /// <summary>
        /// TransactionStatus is held as a string, so any comparison against it is a text
        /// comparison.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewStoreTransactionAmounts), "TransactionStatus", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
    }

    public sealed partial class viewStoreTransactionAmounts : viewStoreTransactionAmountsDataRow
    {
        public viewStoreTransactionAmounts(DataRowBuilder builder) : base(builder) { }
    }
}
