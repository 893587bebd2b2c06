/*
 * Maps a charge row onto an entity. The abstract base declares twenty-one static EntityColumn
 * descriptors with a typed property over each, and the sealed subclass only forwards its
 * DataRowBuilder. Apart from the long Id and WorkOrderDepositId, every column is a string,
 * including Date and Time, so this class does no date parsing or formatting. The card fields are
 * stored exactly as assigned, with no masking, trimming or validation here.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderDepositChargeDataRow : Entity
    {
        protected WorkOrderDepositChargeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column declared with the trailing true argument. WorkOrderDepositId is
        /// also a long but is declared without it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Id", typeof(long), true);
        /// <summary>
        /// Every descriptor and property below follows one pattern: each property passes its own
        /// descriptor to GetColumnValue and SetColumnValue. Pairing a property with a neighbour's
        /// descriptor would therefore read or write the wrong column without any error.
        /// </summary>
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "AcqRefData", typeof(string));
        public static readonly EntityColumn AidEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Aid", typeof(string));
        public static readonly EntityColumn AppLabelEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "AppLabel", typeof(string));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "ApprovalCode", typeof(string));
        public static readonly EntityColumn ArcEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Arc", typeof(string));
        /// <summary>
        /// CardHolderName and CardType are free strings, and the class puts no limit on their
        /// length or content.
        /// </summary>
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "CardType", typeof(string));
        public static readonly EntityColumn CvmEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Cvm", typeof(string));
        /// <summary>
        /// Date is a string column, not a DateTime, so the property returns the text as stored, and
        /// ordering by it compares characters: "9/1" sorts after "10/1".
        /// </summary>
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Date", typeof(string));
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "EntryMethod", typeof(string));
        public static readonly EntityColumn IadEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Iad", typeof(string));
        /// <summary>
        /// InvoiceNumber and TransNum are strings, so a value with leading zeros, such as 0042,
        /// keeps them.
        /// </summary>
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "InvoiceNumber", typeof(string));
        /// <summary>
        /// MaskedCardNumber holds whatever string is assigned, and this class applies no masking of
        /// its own.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "MaskedCardNumber", typeof(string));
        /// <summary>
        /// ProcessData is stored as one opaque string, and the class does not split or parse it.
        /// </summary>
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "ProcessData", typeof(string));
        /// <summary>
        /// Time is also a string, kept separate from Date, so combining the two into one moment is
        /// left to callers.
        /// </summary>
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Time", typeof(string));
        /// <summary>
        /// Token is another plain string column, read and written without any change in this class.
        /// </summary>
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Token", typeof(string));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "TransNum", typeof(string));
        public static readonly EntityColumn TsiEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Tsi", typeof(string));
        public static readonly EntityColumn TvrEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "Tvr", typeof(string));
        /// <summary>
        /// WorkOrderDepositId is a plain long, and this class does not look up the WorkOrderDeposit
        /// row it names.
        /// </summary>
        public static readonly EntityColumn WorkOrderDepositIdEntityColumn = new EntityColumn(typeof(WorkOrderDepositCharge), "WorkOrderDepositId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string AcqRefData { get => GetColumnValue<string>(AcqRefDataEntityColumn); set => SetColumnValue(AcqRefDataEntityColumn, value); }
        public string Aid { get => GetColumnValue<string>(AidEntityColumn); set => SetColumnValue(AidEntityColumn, value); }
        public string AppLabel { get => GetColumnValue<string>(AppLabelEntityColumn); set => SetColumnValue(AppLabelEntityColumn, value); }
        public string ApprovalCode { get => GetColumnValue<string>(ApprovalCodeEntityColumn); set => SetColumnValue(ApprovalCodeEntityColumn, value); }
        public string Arc { get => GetColumnValue<string>(ArcEntityColumn); set => SetColumnValue(ArcEntityColumn, value); }
        public string CardHolderName { get => GetColumnValue<string>(CardHolderNameEntityColumn); set => SetColumnValue(CardHolderNameEntityColumn, value); }
        public string CardType { get => GetColumnValue<string>(CardTypeEntityColumn); set => SetColumnValue(CardTypeEntityColumn, value); }
        public string Cvm { get => GetColumnValue<string>(CvmEntityColumn); set => SetColumnValue(CvmEntityColumn, value); }
        public string Date { get => GetColumnValue<string>(DateEntityColumn); set => SetColumnValue(DateEntityColumn, value); }
        public string EntryMethod { get => GetColumnValue<string>(EntryMethodEntityColumn); set => SetColumnValue(EntryMethodEntityColumn, value); }
        public string Iad { get => GetColumnValue<string>(IadEntityColumn); set => SetColumnValue(IadEntityColumn, value); }
        public string InvoiceNumber { get => GetColumnValue<string>(InvoiceNumberEntityColumn); set => SetColumnValue(InvoiceNumberEntityColumn, value); }
        public string MaskedCardNumber { get => GetColumnValue<string>(MaskedCardNumberEntityColumn); set => SetColumnValue(MaskedCardNumberEntityColumn, value); }
        public string ProcessData { get => GetColumnValue<string>(ProcessDataEntityColumn); set => SetColumnValue(ProcessDataEntityColumn, value); }
        public string Time { get => GetColumnValue<string>(TimeEntityColumn); set => SetColumnValue(TimeEntityColumn, value); }
        public string Token { get => GetColumnValue<string>(TokenEntityColumn); set => SetColumnValue(TokenEntityColumn, value); }
        public string TransNum { get => GetColumnValue<string>(TransNumEntityColumn); set => SetColumnValue(TransNumEntityColumn, value); }
        public string Tsi { get => GetColumnValue<string>(TsiEntityColumn); set => SetColumnValue(TsiEntityColumn, value); }
        public string Tvr { get => GetColumnValue<string>(TvrEntityColumn); set => SetColumnValue(TvrEntityColumn, value); }
        public long WorkOrderDepositId { get => GetColumnValue<long>(WorkOrderDepositIdEntityColumn); set => SetColumnValue(WorkOrderDepositIdEntityColumn, value); }
    }

    public sealed partial class WorkOrderDepositCharge : WorkOrderDepositChargeDataRow
    {
        /// <summary>
        /// The constructor only forwards the builder, and all column state lives behind the base
        /// class accessors.
        /// </summary>
        public WorkOrderDepositCharge(DataRowBuilder builder) : base(builder) { }
    }
}
