/*
 * Maps rows of a payment-history view to typed properties. These cover identifiers, amounts, card
 * and approval details, store, workstation and user names, a voided flag, and a set of short
 * string fields. The abstract base declares thirty-three static EntityColumn descriptors, and each
 * property passes its descriptor to GetColumnValue or SetColumnValue, so nothing is cached on the
 * object. Several facts are held in more than one column, such as the timestamp and the
 * transaction numbers. Those columns are independent, and writing one never updates another. Rows
 * are built only from a DataRowBuilder passed up to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewEpsHistoryDataRow : Entity
    {
        protected viewEpsHistoryDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only one of the thirty-three columns built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Id", typeof(long), true);
        /// <summary>
        /// TransactionNumber and TransNum further down are two separate string columns; this class
        /// keeps no link between them.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransactionNumber", typeof(string));
        /// <summary>
        /// Amount is a non-nullable decimal, as are EpsSurchargeAmt and CashAdvantageAmt, the only
        /// three decimal columns in this type.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Amount", typeof(decimal));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CardType", typeof(string));
        /// <summary>
        /// MaskedCardNumber is held as a string exactly as the view supplies it; this class does no
        /// masking or formatting of its own.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(viewEpsHistory), "MaskedCardNumber", typeof(string));
        /// <summary>
        /// TimeStamp is a DateTime, while the Date and Time columns below are strings, so the same
        /// moment may exist in two forms that this class never reconciles.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CardHolderName", typeof(string));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "ApprovalCode", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "StoreName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "WorkstationName", typeof(string));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEpsHistory), "UserName", typeof(string));
        /// <summary>
        /// Voided is a non-nullable bool, so every row reads as voided or not.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Voided", typeof(bool));
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TransNum", typeof(string));
        /// <summary>
        /// InvGroupId, WorkstationId and CompanyCode are non-nullable longs stored beside the
        /// StoreName and WorkstationName strings. No lookup joins the ids to the names here.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewEpsHistory), "WorkstationId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CompanyCode", typeof(long));
        /// <summary>
        /// TranCode is kept as a string rather than an enum, so any value the view supplies passes
        /// through unchecked.
        /// </summary>
        public static readonly EntityColumn TranCodeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "TranCode", typeof(string));
        /// <summary>
        /// Token is a plain string column read and written like every other column, with no special
        /// handling in this class.
        /// </summary>
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Token", typeof(string));
        /// <summary>
        /// AcqRefData and ProcessData are opaque strings to this class; it neither parses nor
        /// builds them.
        /// </summary>
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(viewEpsHistory), "AcqRefData", typeof(string));
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(viewEpsHistory), "ProcessData", typeof(string));
        /// <summary>
        /// InvoiceNumber is a string separate from both TransactionNumber and TransNum.
        /// </summary>
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(viewEpsHistory), "InvoiceNumber", typeof(string));
        /// <summary>
        /// EntryMethod is held as free text with no set of allowed values checked here.
        /// </summary>
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(viewEpsHistory), "EntryMethod", typeof(string));
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Date", typeof(string));
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Time", typeof(string));
        /// <summary>
        /// Applabel, Aid, Tvr, Iad, Tsi, Arc and Cvm are seven string columns that this class
        /// stores and returns as is, without parsing.
        /// </summary>
        public static readonly EntityColumn ApplabelEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Applabel", typeof(string));
        public static readonly EntityColumn AidEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Aid", typeof(string));
        public static readonly EntityColumn TvrEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Tvr", typeof(string));
        public static readonly EntityColumn IadEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Iad", typeof(string));
        public static readonly EntityColumn TsiEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Tsi", typeof(string));
        public static readonly EntityColumn ArcEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Arc", typeof(string));
        public static readonly EntityColumn CvmEntityColumn = new EntityColumn(typeof(viewEpsHistory), "Cvm", typeof(string));
        /// <summary>
        /// The column name strings here must match their property names exactly, for example
        /// CashAdvantageAmt, since the quoted name is the only link to the view column.
        /// </summary>
        public static readonly EntityColumn EpsSurchargeAmtEntityColumn = new EntityColumn(typeof(viewEpsHistory), "EpsSurchargeAmt", typeof(decimal));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewEpsHistory), "CashAdvantageAmt", typeof(decimal));
        /// <summary>
        /// Each property below mirrors one descriptor above, with the getter's type argument equal
        /// to the descriptor's declared type.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public decimal Amount { get => GetColumnValue<decimal>(AmountEntityColumn); set => SetColumnValue(AmountEntityColumn, value); }
        public string CardType { get => GetColumnValue<string>(CardTypeEntityColumn); set => SetColumnValue(CardTypeEntityColumn, value); }
        public string MaskedCardNumber { get => GetColumnValue<string>(MaskedCardNumberEntityColumn); set => SetColumnValue(MaskedCardNumberEntityColumn, value); }
        /// <summary>
        /// Read as DateTime; unlike the string Date and Time properties, no parsing is needed by
        /// callers.
        /// </summary>
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public string CardHolderName { get => GetColumnValue<string>(CardHolderNameEntityColumn); set => SetColumnValue(CardHolderNameEntityColumn, value); }
        public string ApprovalCode { get => GetColumnValue<string>(ApprovalCodeEntityColumn); set => SetColumnValue(ApprovalCodeEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        /// <summary>
        /// The getter asks for bool, matching the non-nullable descriptor type.
        /// </summary>
        public bool Voided { get => GetColumnValue<bool>(VoidedEntityColumn); set => SetColumnValue(VoidedEntityColumn, value); }
        public string TransNum { get => GetColumnValue<string>(TransNumEntityColumn); set => SetColumnValue(TransNumEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string TranCode { get => GetColumnValue<string>(TranCodeEntityColumn); set => SetColumnValue(TranCodeEntityColumn, value); }
        public string Token { get => GetColumnValue<string>(TokenEntityColumn); set => SetColumnValue(TokenEntityColumn, value); }
        public string AcqRefData { get => GetColumnValue<string>(AcqRefDataEntityColumn); set => SetColumnValue(AcqRefDataEntityColumn, value); }
        public string ProcessData { get => GetColumnValue<string>(ProcessDataEntityColumn); set => SetColumnValue(ProcessDataEntityColumn, value); }
        public string InvoiceNumber { get => GetColumnValue<string>(InvoiceNumberEntityColumn); set => SetColumnValue(InvoiceNumberEntityColumn, value); }
        public string EntryMethod { get => GetColumnValue<string>(EntryMethodEntityColumn); set => SetColumnValue(EntryMethodEntityColumn, value); }
        /// <summary>
        /// Date and Time come back as text; callers needing a DateTime must parse them or use
        /// TimeStamp instead.
        /// </summary>
        public string Date { get => GetColumnValue<string>(DateEntityColumn); set => SetColumnValue(DateEntityColumn, value); }
        public string Time { get => GetColumnValue<string>(TimeEntityColumn); set => SetColumnValue(TimeEntityColumn, value); }
        public string Applabel { get => GetColumnValue<string>(ApplabelEntityColumn); set => SetColumnValue(ApplabelEntityColumn, value); }
        public string Aid { get => GetColumnValue<string>(AidEntityColumn); set => SetColumnValue(AidEntityColumn, value); }
        public string Tvr { get => GetColumnValue<string>(TvrEntityColumn); set => SetColumnValue(TvrEntityColumn, value); }
        public string Iad { get => GetColumnValue<string>(IadEntityColumn); set => SetColumnValue(IadEntityColumn, value); }
        public string Tsi { get => GetColumnValue<string>(TsiEntityColumn); set => SetColumnValue(TsiEntityColumn, value); }
        public string Arc { get => GetColumnValue<string>(ArcEntityColumn); set => SetColumnValue(ArcEntityColumn, value); }
        public string Cvm { get => GetColumnValue<string>(CvmEntityColumn); set => SetColumnValue(CvmEntityColumn, value); }
        public decimal EpsSurchargeAmt { get => GetColumnValue<decimal>(EpsSurchargeAmtEntityColumn); set => SetColumnValue(EpsSurchargeAmtEntityColumn, value); }
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
    }

    public sealed partial class viewEpsHistory : viewEpsHistoryDataRow
    {
        /// <summary>
        /// The sealed type that every descriptor above names; its public constructor only forwards
        /// the builder to the protected base.
        /// </summary>
        public viewEpsHistory(DataRowBuilder builder) : base(builder) { }
    }
}
