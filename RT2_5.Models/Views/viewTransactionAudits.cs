/*
 * Exposes the three columns of viewTransactionAudits as typed properties: TransactionAuditId,
 * given the extra true flag, a long TransactionId and a string TransactionNumber. The abstract
 * base holds the shared static descriptors and typed accessors; the sealed subclass supplies the
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionAuditsDataRow : Entity
    {
        protected viewTransactionAuditsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn TransactionAuditIdEntityColumn = new EntityColumn(typeof(viewTransactionAudits), "TransactionAuditId", typeof(long), true);
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionAudits), "TransactionId", typeof(long));
        /// <summary>
        /// TransactionNumber is held as a string, separate from the long TransactionId, so a lookup
        /// by one cannot be done with the other's type.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionAudits), "TransactionNumber", typeof(string));
        public long TransactionAuditId { get => GetColumnValue<long>(TransactionAuditIdEntityColumn); set => SetColumnValue(TransactionAuditIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
    }

    public sealed partial class viewTransactionAudits : viewTransactionAuditsDataRow
    {
        public viewTransactionAudits(DataRowBuilder builder) : base(builder) { }
    }
}
