/*
 * Maps a deposit row onto an entity holding an Id, a WorkOrderId and a decimal TenderAmount.
 * Static column descriptors and typed accessors sit in the abstract base, and the sealed subclass
 * forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderDepositDataRow : Entity
    {
        protected WorkOrderDepositDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "Id", typeof(long), true);
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "WorkOrderId", typeof(long));
        /// <summary>
        /// TenderAmount is decimal, so an amount such as 12.34 keeps its cents exactly. The class
        /// sets no sign or range limit on it.
        /// </summary>
        public static readonly EntityColumn TenderAmountEntityColumn = new EntityColumn(typeof(WorkOrderDeposit), "TenderAmount", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public decimal TenderAmount { get => GetColumnValue<decimal>(TenderAmountEntityColumn); set => SetColumnValue(TenderAmountEntityColumn, value); }
    }

    public sealed partial class WorkOrderDeposit : WorkOrderDepositDataRow
    {
        public WorkOrderDeposit(DataRowBuilder builder) : base(builder) { }
    }
}
