/*
 * Describes one tender of a receipt as an Entity. The abstract row class holds a static
 * EntityColumn per column, each owned by the sealed viewPrintReceiptTender, and typed properties
 * that read and write through those descriptors. viewPrintReceipt collects a receipt's tenders by
 * matching their TransactionId against its own Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPrintReceiptTenderDataRow : Entity
    {
        /// <summary>
        /// Protected base constructor; the builder is forwarded to Entity unchanged.
        /// </summary>
        protected viewPrintReceiptTenderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// All descriptors are static and shared across rows. Only Id's is given the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "Id", typeof(long), true);
        /// <summary>
        /// AID, ARC, CVM, IAD, TSI and TVR are plain string columns, returned as stored with no
        /// parsing here.
        /// </summary>
        public static readonly EntityColumn AIDEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "AID", typeof(string));
        public static readonly EntityColumn ARCEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "ARC", typeof(string));
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "AcqRefData", typeof(string));
        /// <summary>
        /// Amount, CashAdvantageAmt and EpsSurchargeAmt are non-nullable decimals. The class keeps
        /// them separate and computes no sum or total across tenders.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "Amount", typeof(decimal));
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "ApprovalCode", typeof(string));
        public static readonly EntityColumn CVMEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "CVM", typeof(string));
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "CardHolderName", typeof(string));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "CardType", typeof(string));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "CashAdvantageAmt", typeof(decimal));
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "EntryMethod", typeof(string));
        public static readonly EntityColumn IADEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "IAD", typeof(string));
        /// <summary>
        /// MaskedCardNumber is a string returned as stored; this class applies no masking or
        /// formatting of its own.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "MaskedCardNumber", typeof(string));
        public static readonly EntityColumn TSIEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "TSI", typeof(string));
        public static readonly EntityColumn TVREntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "TVR", typeof(string));
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "TenderType", typeof(string));
        /// <summary>
        /// viewPrintReceipt.viewPrintReceiptTenders filters on this column with EQ against the
        /// receipt's Id, so a tender with TransactionId 42 is listed under receipt 42 only.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "TransactionId", typeof(long));
        public static readonly EntityColumn EpsSurchargeAmtEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "EpsSurchargeAmt", typeof(decimal));
        /// <summary>
        /// TenderDate is the only nullable value-type column here, typed DateTime?.
        /// </summary>
        public static readonly EntityColumn TenderDateEntityColumn = new EntityColumn(typeof(viewPrintReceiptTender), "TenderDate", typeof(DateTime?));
        /// <summary>
        /// Each property passes its own descriptor to GetColumnValue and SetColumnValue, with the
        /// type argument matching the descriptor's declared type.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string AID { get => GetColumnValue<string>(AIDEntityColumn); set => SetColumnValue(AIDEntityColumn, value); }
        public string ARC { get => GetColumnValue<string>(ARCEntityColumn); set => SetColumnValue(ARCEntityColumn, value); }
        public string AcqRefData { get => GetColumnValue<string>(AcqRefDataEntityColumn); set => SetColumnValue(AcqRefDataEntityColumn, value); }
        public decimal Amount { get => GetColumnValue<decimal>(AmountEntityColumn); set => SetColumnValue(AmountEntityColumn, value); }
        public string ApprovalCode { get => GetColumnValue<string>(ApprovalCodeEntityColumn); set => SetColumnValue(ApprovalCodeEntityColumn, value); }
        public string CVM { get => GetColumnValue<string>(CVMEntityColumn); set => SetColumnValue(CVMEntityColumn, value); }
        public string CardHolderName { get => GetColumnValue<string>(CardHolderNameEntityColumn); set => SetColumnValue(CardHolderNameEntityColumn, value); }
        public string CardType { get => GetColumnValue<string>(CardTypeEntityColumn); set => SetColumnValue(CardTypeEntityColumn, value); }
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
        public string EntryMethod { get => GetColumnValue<string>(EntryMethodEntityColumn); set => SetColumnValue(EntryMethodEntityColumn, value); }
        public string IAD { get => GetColumnValue<string>(IADEntityColumn); set => SetColumnValue(IADEntityColumn, value); }
        public string MaskedCardNumber { get => GetColumnValue<string>(MaskedCardNumberEntityColumn); set => SetColumnValue(MaskedCardNumberEntityColumn, value); }
        public string TSI { get => GetColumnValue<string>(TSIEntityColumn); set => SetColumnValue(TSIEntityColumn, value); }
        public string TVR { get => GetColumnValue<string>(TVREntityColumn); set => SetColumnValue(TVREntityColumn, value); }
        public string TenderType { get => GetColumnValue<string>(TenderTypeEntityColumn); set => SetColumnValue(TenderTypeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public decimal EpsSurchargeAmt { get => GetColumnValue<decimal>(EpsSurchargeAmtEntityColumn); set => SetColumnValue(EpsSurchargeAmtEntityColumn, value); }
        /// <summary>
        /// Reading TenderDate.Value when no date is present throws InvalidOperationException, so
        /// check HasValue first.
        /// </summary>
        public DateTime? TenderDate { get => GetColumnValue<DateTime?>(TenderDateEntityColumn); set => SetColumnValue(TenderDateEntityColumn, value); }
    }

    public sealed partial class viewPrintReceiptTender : viewPrintReceiptTenderDataRow
    {
        /// <summary>
        /// Public constructor used to instantiate tender rows; the sealed class adds no members.
        /// </summary>
        public viewPrintReceiptTender(DataRowBuilder builder) : base(builder) { }
    }
}
