/*
 * Maps one card-charge record of a receipt as an entity with twenty-two columns. Every column
 * except Id and ReceiptTenderId is stored as text, including the date, the time and the invoice
 * number. Each property reads and writes through its static EntityColumn descriptor with the
 * inherited GetColumnValue and SetColumnValue, and the class neither parses nor validates any
 * value. ReceiptTender.ReceiptCharges finds these rows by matching ReceiptTenderId against a
 * tender's Id. That ReceiptTenderId link is the only column shared with another class in this
 * document.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ReceiptChargeDataRow : Entity
    {
        protected ReceiptChargeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here built with the trailing true argument. All descriptors
        /// are keyed to the concrete ReceiptCharge type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Id", typeof(long), true);
        /// <summary>
        /// The string columns from here down are kept exactly as the caller supplies them. Nothing
        /// trims, formats or checks length.
        /// </summary>
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AcqRefData", typeof(string));
        public static readonly EntityColumn AidEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Aid", typeof(string));
        public static readonly EntityColumn AppLabelEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AppLabel", typeof(string));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ApprovalCode", typeof(string));
        public static readonly EntityColumn ArcEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Arc", typeof(string));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardType", typeof(string));
        public static readonly EntityColumn CvmEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Cvm", typeof(string));
        /// <summary>
        /// Date and Time are strings, not DateTime. Sorting or comparing them is textual, so
        /// ordering depends on the format the caller stored; parse them before doing date
        /// arithmetic.
        /// </summary>
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Date", typeof(string));
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(ReceiptCharge), "EntryMethod", typeof(string));
        public static readonly EntityColumn IadEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Iad", typeof(string));
        /// <summary>
        /// InvoiceNumber is text as well, so a leading zero, as in 0042, is kept rather than lost
        /// in a numeric conversion.
        /// </summary>
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "InvoiceNumber", typeof(string));
        /// <summary>
        /// The card number is stored exactly as given. This class applies no masking of its own, so
        /// any masking has to happen before the value is set.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "MaskedCardNumber", typeof(string));
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ProcessData", typeof(string));
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Time", typeof(string));
        /// <summary>
        /// Token is held as an ordinary string column with the same accessors as the other fields.
        /// No special handling is applied.
        /// </summary>
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Token", typeof(string));
        public static readonly EntityColumn TranCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TranCode", typeof(string));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TransNum", typeof(string));
        public static readonly EntityColumn TsiEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Tsi", typeof(string));
        public static readonly EntityColumn TvrEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Tvr", typeof(string));
        /// <summary>
        /// ReceiptTenderId is the only numeric link column. For a tender with Id 42,
        /// ReceiptTender.ReceiptCharges returns the rows whose value here is 42, so a wrong value
        /// here moves a charge onto another tender.
        /// </summary>
        public static readonly EntityColumn ReceiptTenderIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ReceiptTenderId", typeof(long));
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
        public string TranCode { get => GetColumnValue<string>(TranCodeEntityColumn); set => SetColumnValue(TranCodeEntityColumn, value); }
        public string TransNum { get => GetColumnValue<string>(TransNumEntityColumn); set => SetColumnValue(TransNumEntityColumn, value); }
        public string Tsi { get => GetColumnValue<string>(TsiEntityColumn); set => SetColumnValue(TsiEntityColumn, value); }
        public string Tvr { get => GetColumnValue<string>(TvrEntityColumn); set => SetColumnValue(TvrEntityColumn, value); }
        /// <summary>
        /// This is a non-nullable long, so a charge always points at some tender number. A row that
        /// was never assigned reads back as whatever the column holds.
        /// </summary>
        public long ReceiptTenderId { get => GetColumnValue<long>(ReceiptTenderIdEntityColumn); set => SetColumnValue(ReceiptTenderIdEntityColumn, value); }
    }

    public sealed partial class ReceiptCharge : ReceiptChargeDataRow
    {
        /// <summary>
        /// Only passes the DataRowBuilder to the base. All state lives in the columns declared
        /// above.
        /// </summary>
        public ReceiptCharge(DataRowBuilder builder) : base(builder) { }
    }
}
