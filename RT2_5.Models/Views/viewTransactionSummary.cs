/*
 * Exposes eight columns as typed properties on an Entity subclass, split into an abstract base and
 * a sealed subclass. The base declares one static EntityColumn descriptor per column, and the
 * subclass only forwards its DataRowBuilder. Every getter and setter goes through GetColumnValue
 * or SetColumnValue with its own descriptor. The descriptors are therefore shared by all
 * instances, while the values belong to each row.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionSummaryDataRow : Entity
    {
        protected viewTransactionSummaryDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument. The other
        /// seven use the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate and StartDate are declared as non-nullable DateTime. Making either nullable
        /// means changing this type argument and the matching property's GetColumnValue type
        /// together, or the two will disagree.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "IsVoided", typeof(bool));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "StartDate", typeof(DateTime));
        /// <summary>
        /// TransactionStatus is text, while TransactionTypeId below is a long. Nothing in this
        /// class converts between them or checks their values.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionSummary), "TransactionTypeId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsVoided { get => GetColumnValue<bool>(IsVoidedEntityColumn); set => SetColumnValue(IsVoidedEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        /// <summary>
        /// Each column name appears twice: in the descriptor's string and in the property name. A
        /// rename has to touch both the string and the property, because the string is the only
        /// thing that names the column.
        /// </summary>
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
    }

    public sealed partial class viewTransactionSummary : viewTransactionSummaryDataRow
    {
        /// <summary>
        /// The descriptors above pass typeof(viewTransactionSummary), the sealed type, rather than
        /// the abstract base. This public constructor is the only way to reach the base's protected
        /// one.
        /// </summary>
        public viewTransactionSummary(DataRowBuilder builder) : base(builder) { }
    }
}
