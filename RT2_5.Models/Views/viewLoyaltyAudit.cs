/*
 * Gives typed access to the columns of a loyalty-audit row. Each column is described once by a
 * static EntityColumn that every instance shares. Each property reads and writes its value through
 * that descriptor with GetColumnValue and SetColumnValue. The abstract base holds every descriptor
 * and property, and the sealed subclass adds only a public constructor, so instances are created
 * as viewLoyaltyAudit.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewLoyaltyAuditDataRow : Entity
    {
        protected viewLoyaltyAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Each descriptor names the sealed subclass as its owner and uses its property's own name
        /// as the column name. Its CLR type must agree with the type argument that the property
        /// passes to GetColumnValue.
        /// </summary>
        public static readonly EntityColumn AuditTypeEntityColumn = new EntityColumn(typeof(viewLoyaltyAudit), "AuditType", typeof(string));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewLoyaltyAudit), "CustomerCode", typeof(long));
        /// <summary>
        /// Id is the only column in this row built with the extra true argument; the other four use
        /// the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewLoyaltyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(viewLoyaltyAudit), "TransactionDate", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewLoyaltyAudit), "TransactionId", typeof(long));
        public string AuditType { get => GetColumnValue<string>(AuditTypeEntityColumn); set => SetColumnValue(AuditTypeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime TransactionDate { get => GetColumnValue<DateTime>(TransactionDateEntityColumn); set => SetColumnValue(TransactionDateEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
    }

    public sealed partial class viewLoyaltyAudit : viewLoyaltyAuditDataRow
    {
        public viewLoyaltyAudit(DataRowBuilder builder) : base(builder) { }
    }
}
