/*
 * Maps one tender line of a receipt as an entity holding its transaction, amounts, a refund flag,
 * a tender type and the employee. Columns are read and written through static EntityColumn
 * descriptors with the inherited accessors. The sealed class adds two lookups that build an
 * RdbQuery on each read. One lookup finds the Employee by EmployeeId, and the other collects the
 * ReceiptCharge rows that point back at this tender's Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class ReceiptTenderDataRow : Entity
    {
        protected ReceiptTenderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptTender), "Id", typeof(long), true);
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "TransactionId", typeof(long));
        /// <summary>
        /// Amount, CashAdvantageAmt and EpsSurchargeAmt are three separate decimal columns. The
        /// code never sums or derives one from another, so a total must be computed by the caller.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(ReceiptTender), "Amount", typeof(decimal));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(ReceiptTender), "CashAdvantageAmt", typeof(decimal));
        public static readonly EntityColumn EpsSurchargeAmtEntityColumn = new EntityColumn(typeof(ReceiptTender), "EpsSurchargeAmt", typeof(decimal));
        /// <summary>
        /// IsRefunded is only a stored flag. Setting it does not touch the linked charges or the
        /// amounts.
        /// </summary>
        public static readonly EntityColumn IsRefundedEntityColumn = new EntityColumn(typeof(ReceiptTender), "IsRefunded", typeof(bool));
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderType", typeof(string));
        /// <summary>
        /// EmployeeId is compared with Employee's own EmployeeId column, not with an Id column, so
        /// both sides must use the same numbering.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "EmployeeId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public decimal Amount { get => GetColumnValue<decimal>(AmountEntityColumn); set => SetColumnValue(AmountEntityColumn, value); }
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
        public decimal EpsSurchargeAmt { get => GetColumnValue<decimal>(EpsSurchargeAmtEntityColumn); set => SetColumnValue(EpsSurchargeAmtEntityColumn, value); }
        public bool IsRefunded { get => GetColumnValue<bool>(IsRefundedEntityColumn); set => SetColumnValue(IsRefundedEntityColumn, value); }
        public string TenderType { get => GetColumnValue<string>(TenderTypeEntityColumn); set => SetColumnValue(TenderTypeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
    }

    public sealed partial class ReceiptTender : ReceiptTenderDataRow
    {
        /// <summary>
        /// The lookup properties below have no cache of their own: every read builds a new RdbQuery
        /// and asks PersistenceManager again, so keep the result in a local when it is used more
        /// than once.
        /// </summary>
        public ReceiptTender(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Employee this row's EmployeeId points to, or the null Employee.</summary>
        public Employee Employee => PersistenceManager.GetEntity<Employee>(new RdbQuery(typeof(Employee), EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, EmployeeId));

        /// <summary>The ReceiptCharge rows whose ReceiptTenderId is this row's Id.</summary>
        public EntityList<ReceiptCharge> ReceiptCharges => PersistenceManager.GetEntities<ReceiptCharge>(new RdbQuery(typeof(ReceiptCharge), ReceiptChargeDataRow.ReceiptTenderIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
