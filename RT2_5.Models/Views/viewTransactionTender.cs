/*
 * Exposes twenty-seven columns as typed properties through the same pattern: static EntityColumn
 * descriptors in an abstract Entity base, plus a sealed subclass that forwards its DataRowBuilder.
 * The columns combine transaction identifiers and totals, workstation and employee references,
 * tender amounts and customer contact fields, all in one flat row. Each property reads with
 * GetColumnValue and writes with SetColumnValue using its own descriptor. No property computes or
 * checks a value, so any rule tying columns together lives outside these classes.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionTenderDataRow : Entity
    {
        protected viewTransactionTenderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here given the extra true argument. The remaining twenty-six
        /// use the three-argument constructor.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId pairs with the UserName text column, and WorkstationId pairs with
        /// WorkstationName. They are separate columns, and nothing here keeps an id consistent with
        /// its name.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "InvGroupId", typeof(long));
        /// <summary>
        /// TenderTimeStamp is a non-nullable DateTime here. Changing that requires editing both
        /// this type argument and the GetColumnValue type in its property.
        /// </summary>
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TenderTimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionStatus", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "WorkstationId", typeof(long));
        /// <summary>
        /// Amount, CashAdvantageAmt and TransactionTotal are independent decimal columns. For
        /// example, a row holding Amount 20 and TransactionTotal 50 is returned exactly as stored,
        /// with no sum or difference computed.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Amount", typeof(decimal));
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CardType", typeof(string));
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CashAdvantageAmt", typeof(decimal));
        /// <summary>
        /// CheckNumber is text, as is CustId below. Their values pass through unchanged, with no
        /// numeric parsing or formatting.
        /// </summary>
        public static readonly EntityColumn CheckNumberEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CheckNumber", typeof(string));
        /// <summary>
        /// The customer fields (CustEmail through CustomerCompany) are all plain strings with no
        /// format checks in this class.
        /// </summary>
        public static readonly EntityColumn CustEmailEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustEmail", typeof(string));
        public static readonly EntityColumn CustFirstNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustFirstName", typeof(string));
        public static readonly EntityColumn CustIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustId", typeof(string));
        public static readonly EntityColumn CustLastNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustLastName", typeof(string));
        public static readonly EntityColumn CustPhoneEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustPhone", typeof(string));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewTransactionTender), "CustomerCompany", typeof(string));
        /// <summary>
        /// IsCustomTender is the only bool column in this class.
        /// </summary>
        public static readonly EntityColumn IsCustomTenderEntityColumn = new EntityColumn(typeof(viewTransactionTender), "IsCustomTender", typeof(bool));
        public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(viewTransactionTender), "Reason", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "StoreName", typeof(string));
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TenderType", typeof(string));
        /// <summary>
        /// TransactionId is a separate long column from Id, so each row carries both.
        /// TransactionNumber below is a string column unrelated to either.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionTotalEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionTotal", typeof(decimal));
        /// <summary>
        /// TransactionType is stored here as text, whereas viewTransactionSummary carries
        /// TransactionTypeId as a long. No mapping between the two exists in these classes.
        /// </summary>
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewTransactionTender), "TransactionType", typeof(string));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "UserName", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewTransactionTender), "WorkstationName", typeof(string));
        /// <summary>
        /// The properties repeat the descriptor list in the same order. Each accessor names its own
        /// descriptor, so a copied line that keeps another property's descriptor would silently
        /// read or write the wrong column.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// The type argument here must stay DateTime to match the descriptor declared for
        /// TenderTimeStamp.
        /// </summary>
        public DateTime TenderTimeStamp { get => GetColumnValue<DateTime>(TenderTimeStampEntityColumn); set => SetColumnValue(TenderTimeStampEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        /// <summary>
        /// Amount has a setter like every other property here. A value assigned through it goes
        /// through SetColumnValue with the same descriptor the getter reads.
        /// </summary>
        public decimal Amount { get => GetColumnValue<decimal>(AmountEntityColumn); set => SetColumnValue(AmountEntityColumn, value); }
        public string CardType { get => GetColumnValue<string>(CardTypeEntityColumn); set => SetColumnValue(CardTypeEntityColumn, value); }
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
        public string CheckNumber { get => GetColumnValue<string>(CheckNumberEntityColumn); set => SetColumnValue(CheckNumberEntityColumn, value); }
        public string CustEmail { get => GetColumnValue<string>(CustEmailEntityColumn); set => SetColumnValue(CustEmailEntityColumn, value); }
        public string CustFirstName { get => GetColumnValue<string>(CustFirstNameEntityColumn); set => SetColumnValue(CustFirstNameEntityColumn, value); }
        /// <summary>
        /// CustId is typed string, unlike the long id properties around it, so callers comparing it
        /// with numeric ids have to convert it themselves.
        /// </summary>
        public string CustId { get => GetColumnValue<string>(CustIdEntityColumn); set => SetColumnValue(CustIdEntityColumn, value); }
        public string CustLastName { get => GetColumnValue<string>(CustLastNameEntityColumn); set => SetColumnValue(CustLastNameEntityColumn, value); }
        public string CustPhone { get => GetColumnValue<string>(CustPhoneEntityColumn); set => SetColumnValue(CustPhoneEntityColumn, value); }
        public string CustomerCompany { get => GetColumnValue<string>(CustomerCompanyEntityColumn); set => SetColumnValue(CustomerCompanyEntityColumn, value); }
        /// <summary>
        /// IsCustomTender reads and writes a bool through the same descriptor pattern as the other
        /// columns.
        /// </summary>
        public bool IsCustomTender { get => GetColumnValue<bool>(IsCustomTenderEntityColumn); set => SetColumnValue(IsCustomTenderEntityColumn, value); }
        public string Reason { get => GetColumnValue<string>(ReasonEntityColumn); set => SetColumnValue(ReasonEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string TenderType { get => GetColumnValue<string>(TenderTypeEntityColumn); set => SetColumnValue(TenderTypeEntityColumn, value); }
        /// <summary>
        /// TransactionId and Id both return long. Callers must choose the intended one, since the
        /// two share a type and nothing distinguishes them at compile time.
        /// </summary>
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public decimal TransactionTotal { get => GetColumnValue<decimal>(TransactionTotalEntityColumn); set => SetColumnValue(TransactionTotalEntityColumn, value); }
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        /// <summary>
        /// WorkstationName closes the list. A new column needs both a descriptor above and a
        /// property here, in the same form.
        /// </summary>
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
    }

    public sealed partial class viewTransactionTender : viewTransactionTenderDataRow
    {
        /// <summary>
        /// The descriptors pass typeof(viewTransactionTender), so they refer to this sealed type.
        /// The constructor only hands the builder to the base.
        /// </summary>
        public viewTransactionTender(DataRowBuilder builder) : base(builder) { }
    }
}
