/*
 * Exposes one receipt row as a typed Entity. The abstract row class declares one static
 * EntityColumn per column, each naming the sealed viewPrintReceipt as owner. Each property reads
 * or writes its value through GetColumnValue and SetColumnValue, using the descriptor of the same
 * name. The sealed class adds two computed lists, detail lines and tenders, each built on every
 * read by a fresh RdbQuery. That query asks the entity's PersistenceManager for rows whose
 * TransactionId equals this receipt's Id, so for a receipt with Id 42 both lists hold only rows
 * whose TransactionId is 42.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class viewPrintReceiptDataRow : Entity
    {
        /// <summary>
        /// Protected, so rows are created through the sealed subclass; the builder is passed
        /// unchanged to the Entity base constructor.
        /// </summary>
        protected viewPrintReceiptDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Static and readonly, so each descriptor is built once for the type and shared by every
        /// row. Id's descriptor is the only one here given a fourth argument, true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Id", typeof(long), true);
        /// <summary>
        /// ARBalance is declared as decimal?, so the property type allows a row with no balance.
        /// Its accessor uses the same decimal? type, and the typeof argument and the accessor's
        /// type argument must be changed together.
        /// </summary>
        public static readonly EntityColumn ARBalanceEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ARBalance", typeof(decimal?));
        /// <summary>
        /// String is a reference type, so string columns such as Address1 need no nullable form,
        /// unlike the value-type columns declared here.
        /// </summary>
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Address2", typeof(string));
        /// <summary>
        /// The BillTo columns form their own address block, separate from the unprefixed Address1,
        /// City, State and Zip columns and from the Customer and ShipTo blocks. Each block has its
        /// own descriptors, so reading one never falls back to another.
        /// </summary>
        public static readonly EntityColumn BillToAddress1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "BillToAddress1", typeof(string));
        public static readonly EntityColumn BillToAddress2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "BillToAddress2", typeof(string));
        public static readonly EntityColumn BillToCityEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "BillToCity", typeof(string));
        public static readonly EntityColumn BillToStateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "BillToState", typeof(string));
        public static readonly EntityColumn BillToZipEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "BillToZip", typeof(string));
        /// <summary>
        /// CashAdvantageAmt is non-nullable decimal here. The tender view declares a column with
        /// the same name and type, but the two descriptors have different owner types and are read
        /// independently.
        /// </summary>
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CashAdvantageAmt", typeof(decimal));
        public static readonly EntityColumn CashierUsernameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CashierUsername", typeof(string));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "City", typeof(string));
        /// <summary>
        /// CompanyCode is a plain long while CustomerCode is long?, so the property types allow a
        /// receipt without a customer code but not without a company code.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CompanyCode", typeof(long));
        public static readonly EntityColumn CustomerAddress1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerAddress1", typeof(string));
        public static readonly EntityColumn CustomerAddress2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerAddress2", typeof(string));
        public static readonly EntityColumn CustomerBillingTermsEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerBillingTerms", typeof(string));
        public static readonly EntityColumn CustomerCityEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerCity", typeof(string));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerCode", typeof(long?));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerCompany", typeof(string));
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerEmail", typeof(string));
        public static readonly EntityColumn CustomerFirstNameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerFirstName", typeof(string));
        /// <summary>
        /// CustomerId is a string column distinct from the numeric CustomerCode; the two are read
        /// and written independently and never compared here.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerId", typeof(string));
        public static readonly EntityColumn CustomerLastNameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerLastName", typeof(string));
        public static readonly EntityColumn CustomerNotesEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerNotes", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerPhone", typeof(string));
        public static readonly EntityColumn CustomerStateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerState", typeof(string));
        public static readonly EntityColumn CustomerZipEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "CustomerZip", typeof(string));
        /// <summary>
        /// DueDate and EndDate are DateTime?, whereas StartDate is plain DateTime, so only the
        /// start date is typed as always present.
        /// </summary>
        public static readonly EntityColumn DueDateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "DueDate", typeof(DateTime?));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "EndDate", typeof(DateTime?));
        public static readonly EntityColumn HeaderUdf1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "HeaderUdf1", typeof(string));
        public static readonly EntityColumn HeaderUdf2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "HeaderUdf2", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "InvGroupId", typeof(long));
        /// <summary>
        /// IsVoided is a non-nullable bool. VoidedBy, VoidedDate and VoidedReason are nullable or
        /// string columns that this class does not tie to the flag; each is read and written on its
        /// own.
        /// </summary>
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "IsVoided", typeof(bool));
        /// <summary>
        /// LoyaltyEarned is the only int? column; its accessor pair uses int?, not long.
        /// </summary>
        public static readonly EntityColumn LoyaltyEarnedEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "LoyaltyEarned", typeof(int?));
        /// <summary>
        /// Notes1 to Notes4 and NotesLong are five independent string columns, with no joining or
        /// ordering applied here.
        /// </summary>
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Notes1", typeof(string));
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Notes2", typeof(string));
        public static readonly EntityColumn Notes3EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Notes3", typeof(string));
        public static readonly EntityColumn Notes4EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Notes4", typeof(string));
        public static readonly EntityColumn NotesLongEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "NotesLong", typeof(string));
        public static readonly EntityColumn PrimaryVendorsEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "PrimaryVendors", typeof(string));
        public static readonly EntityColumn RecDisplayNameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "RecDisplayName", typeof(string));
        /// <summary>
        /// The ShipTo block mirrors the BillTo block column for column, but its descriptors are
        /// separate, so a blank ShipTo value is not filled from BillTo.
        /// </summary>
        public static readonly EntityColumn ShipToAddress1EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ShipToAddress1", typeof(string));
        public static readonly EntityColumn ShipToAddress2EntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ShipToAddress2", typeof(string));
        public static readonly EntityColumn ShipToCityEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ShipToCity", typeof(string));
        public static readonly EntityColumn ShipToStateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ShipToState", typeof(string));
        public static readonly EntityColumn ShipToZipEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "ShipToZip", typeof(string));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "StartDate", typeof(DateTime));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "State", typeof(string));
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "StoreCredit", typeof(decimal?));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "StoreName", typeof(string));
        public static readonly EntityColumn StorePhoneEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "StorePhone", typeof(string));
        /// <summary>
        /// Subtotal, Taxes, Total and TotalDiscounts are stored values. Nothing here computes Total
        /// from the others, so each returns whatever the row holds.
        /// </summary>
        public static readonly EntityColumn SubtotalEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Subtotal", typeof(decimal));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Taxes", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Total", typeof(decimal));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TotalDiscounts", typeof(decimal));
        /// <summary>
        /// TransactionNumber is a string, separate from the long Id key that the detail and tender
        /// lists match on.
        /// </summary>
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TransactionNumber", typeof(string));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TransactionType", typeof(string));
        /// <summary>
        /// TransactionType (string) and TransactionTypeId (long) are both read as stored and are
        /// not checked against each other.
        /// </summary>
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn VoidedByEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "VoidedBy", typeof(long?));
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "VoidedDate", typeof(DateTime?));
        public static readonly EntityColumn VoidedReasonEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "VoidedReason", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "WorkstationId", typeof(long));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "WorkstationName", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "Zip", typeof(string));
        /// <summary>
        /// TobaccoTax and SupplementalTax come after Zip, outside the alphabetical run above. Their
        /// position has no effect, since each property refers to its descriptor by field name.
        /// </summary>
        public static readonly EntityColumn TobaccoTaxEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "TobaccoTax", typeof(decimal));
        public static readonly EntityColumn SupplementalTaxEntityColumn = new EntityColumn(typeof(viewPrintReceipt), "SupplementalTax", typeof(decimal));
        /// <summary>
        /// Every property follows one pattern: the getter calls GetColumnValue with the
        /// descriptor's declared type as its type argument, and the setter passes value with the
        /// same descriptor.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// ARBalance is decimal?, so C# arithmetic on it is lifted: ARBalance + 5m is null when the
        /// column holds no balance, not 5.
        /// </summary>
        public decimal? ARBalance { get => GetColumnValue<decimal?>(ARBalanceEntityColumn); set => SetColumnValue(ARBalanceEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        public string BillToAddress1 { get => GetColumnValue<string>(BillToAddress1EntityColumn); set => SetColumnValue(BillToAddress1EntityColumn, value); }
        public string BillToAddress2 { get => GetColumnValue<string>(BillToAddress2EntityColumn); set => SetColumnValue(BillToAddress2EntityColumn, value); }
        public string BillToCity { get => GetColumnValue<string>(BillToCityEntityColumn); set => SetColumnValue(BillToCityEntityColumn, value); }
        public string BillToState { get => GetColumnValue<string>(BillToStateEntityColumn); set => SetColumnValue(BillToStateEntityColumn, value); }
        public string BillToZip { get => GetColumnValue<string>(BillToZipEntityColumn); set => SetColumnValue(BillToZipEntityColumn, value); }
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
        public string CashierUsername { get => GetColumnValue<string>(CashierUsernameEntityColumn); set => SetColumnValue(CashierUsernameEntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CustomerAddress1 { get => GetColumnValue<string>(CustomerAddress1EntityColumn); set => SetColumnValue(CustomerAddress1EntityColumn, value); }
        public string CustomerAddress2 { get => GetColumnValue<string>(CustomerAddress2EntityColumn); set => SetColumnValue(CustomerAddress2EntityColumn, value); }
        public string CustomerBillingTerms { get => GetColumnValue<string>(CustomerBillingTermsEntityColumn); set => SetColumnValue(CustomerBillingTermsEntityColumn, value); }
        public string CustomerCity { get => GetColumnValue<string>(CustomerCityEntityColumn); set => SetColumnValue(CustomerCityEntityColumn, value); }
        /// <summary>
        /// CustomerCode is long?, so comparing it with == to a long such as 7 is false when it is
        /// null; a missing code matches no numeric code.
        /// </summary>
        public long? CustomerCode { get => GetColumnValue<long?>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string CustomerCompany { get => GetColumnValue<string>(CustomerCompanyEntityColumn); set => SetColumnValue(CustomerCompanyEntityColumn, value); }
        public string CustomerEmail { get => GetColumnValue<string>(CustomerEmailEntityColumn); set => SetColumnValue(CustomerEmailEntityColumn, value); }
        public string CustomerFirstName { get => GetColumnValue<string>(CustomerFirstNameEntityColumn); set => SetColumnValue(CustomerFirstNameEntityColumn, value); }
        public string CustomerId { get => GetColumnValue<string>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public string CustomerLastName { get => GetColumnValue<string>(CustomerLastNameEntityColumn); set => SetColumnValue(CustomerLastNameEntityColumn, value); }
        public string CustomerNotes { get => GetColumnValue<string>(CustomerNotesEntityColumn); set => SetColumnValue(CustomerNotesEntityColumn, value); }
        public string CustomerPhone { get => GetColumnValue<string>(CustomerPhoneEntityColumn); set => SetColumnValue(CustomerPhoneEntityColumn, value); }
        public string CustomerState { get => GetColumnValue<string>(CustomerStateEntityColumn); set => SetColumnValue(CustomerStateEntityColumn, value); }
        public string CustomerZip { get => GetColumnValue<string>(CustomerZipEntityColumn); set => SetColumnValue(CustomerZipEntityColumn, value); }
        /// <summary>
        /// DueDate.Value throws InvalidOperationException when the column holds no date, so check
        /// HasValue first; the same applies to EndDate and VoidedDate.
        /// </summary>
        public DateTime? DueDate { get => GetColumnValue<DateTime?>(DueDateEntityColumn); set => SetColumnValue(DueDateEntityColumn, value); }
        public DateTime? EndDate { get => GetColumnValue<DateTime?>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public string HeaderUdf1 { get => GetColumnValue<string>(HeaderUdf1EntityColumn); set => SetColumnValue(HeaderUdf1EntityColumn, value); }
        public string HeaderUdf2 { get => GetColumnValue<string>(HeaderUdf2EntityColumn); set => SetColumnValue(HeaderUdf2EntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsVoided { get => GetColumnValue<bool>(IsVoidedEntityColumn); set => SetColumnValue(IsVoidedEntityColumn, value); }
        /// <summary>
        /// LoyaltyEarned is int?, so LoyaltyEarned + 10 is null, not 10, when the column is empty.
        /// </summary>
        public int? LoyaltyEarned { get => GetColumnValue<int?>(LoyaltyEarnedEntityColumn); set => SetColumnValue(LoyaltyEarnedEntityColumn, value); }
        public string Notes1 { get => GetColumnValue<string>(Notes1EntityColumn); set => SetColumnValue(Notes1EntityColumn, value); }
        public string Notes2 { get => GetColumnValue<string>(Notes2EntityColumn); set => SetColumnValue(Notes2EntityColumn, value); }
        public string Notes3 { get => GetColumnValue<string>(Notes3EntityColumn); set => SetColumnValue(Notes3EntityColumn, value); }
        public string Notes4 { get => GetColumnValue<string>(Notes4EntityColumn); set => SetColumnValue(Notes4EntityColumn, value); }
        public string NotesLong { get => GetColumnValue<string>(NotesLongEntityColumn); set => SetColumnValue(NotesLongEntityColumn, value); }
        public string PrimaryVendors { get => GetColumnValue<string>(PrimaryVendorsEntityColumn); set => SetColumnValue(PrimaryVendorsEntityColumn, value); }
        public string RecDisplayName { get => GetColumnValue<string>(RecDisplayNameEntityColumn); set => SetColumnValue(RecDisplayNameEntityColumn, value); }
        public string ShipToAddress1 { get => GetColumnValue<string>(ShipToAddress1EntityColumn); set => SetColumnValue(ShipToAddress1EntityColumn, value); }
        public string ShipToAddress2 { get => GetColumnValue<string>(ShipToAddress2EntityColumn); set => SetColumnValue(ShipToAddress2EntityColumn, value); }
        public string ShipToCity { get => GetColumnValue<string>(ShipToCityEntityColumn); set => SetColumnValue(ShipToCityEntityColumn, value); }
        public string ShipToState { get => GetColumnValue<string>(ShipToStateEntityColumn); set => SetColumnValue(ShipToStateEntityColumn, value); }
        public string ShipToZip { get => GetColumnValue<string>(ShipToZipEntityColumn); set => SetColumnValue(ShipToZipEntityColumn, value); }
        /// <summary>
        /// StartDate's property type cannot represent a missing date, unlike EndDate on the line
        /// for that column.
        /// </summary>
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        /// <summary>
        /// StoreCredit, like ARBalance, is decimal? and needs the same null handling before it is
        /// used in arithmetic with plain decimals.
        /// </summary>
        public decimal? StoreCredit { get => GetColumnValue<decimal?>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string StorePhone { get => GetColumnValue<string>(StorePhoneEntityColumn); set => SetColumnValue(StorePhoneEntityColumn, value); }
        /// <summary>
        /// The money properties from Subtotal to TotalDiscounts are non-nullable decimal, so their
        /// type never yields null.
        /// </summary>
        public decimal Subtotal { get => GetColumnValue<decimal>(SubtotalEntityColumn); set => SetColumnValue(SubtotalEntityColumn, value); }
        public decimal Taxes { get => GetColumnValue<decimal>(TaxesEntityColumn); set => SetColumnValue(TaxesEntityColumn, value); }
        public decimal Total { get => GetColumnValue<decimal>(TotalEntityColumn); set => SetColumnValue(TotalEntityColumn, value); }
        public decimal TotalDiscounts { get => GetColumnValue<decimal>(TotalDiscountsEntityColumn); set => SetColumnValue(TotalDiscountsEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
        /// <summary>
        /// VoidedBy is long?; a null here is only a missing value at the type level and is not
        /// derived from IsVoided.
        /// </summary>
        public long? VoidedBy { get => GetColumnValue<long?>(VoidedByEntityColumn); set => SetColumnValue(VoidedByEntityColumn, value); }
        public DateTime? VoidedDate { get => GetColumnValue<DateTime?>(VoidedDateEntityColumn); set => SetColumnValue(VoidedDateEntityColumn, value); }
        public string VoidedReason { get => GetColumnValue<string>(VoidedReasonEntityColumn); set => SetColumnValue(VoidedReasonEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        /// <summary>
        /// TobaccoTax and SupplementalTax are separate decimal columns from Taxes, and nothing here
        /// adds them into Taxes or Total.
        /// </summary>
        public decimal TobaccoTax { get => GetColumnValue<decimal>(TobaccoTaxEntityColumn); set => SetColumnValue(TobaccoTaxEntityColumn, value); }
        public decimal SupplementalTax { get => GetColumnValue<decimal>(SupplementalTaxEntityColumn); set => SetColumnValue(SupplementalTaxEntityColumn, value); }
    }

    public sealed partial class viewPrintReceipt : viewPrintReceiptDataRow
    {
        /// <summary>
        /// Public, unlike the base constructor, so the sealed class is the type built from a
        /// DataRowBuilder. It holds no state of its own, and its two list properties are recomputed
        /// from Id on each read.
        /// </summary>
        public viewPrintReceipt(DataRowBuilder builder) : base(builder) { }

        /// <summary>The receipt's detail lines (relation viewPrintReceipt_viewPrintReceiptDetail).</summary>
        public EntityList<viewPrintReceiptDetail> viewPrintReceiptDetails =>
            PersistenceManager.GetEntities<viewPrintReceiptDetail>(new RdbQuery(typeof(viewPrintReceiptDetail), viewPrintReceiptDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, Id));

        /// <summary>The receipt's tenders (relation viewPrintReceipt_viewPrintReceiptTender).</summary>
        public EntityList<viewPrintReceiptTender> viewPrintReceiptTenders =>
            PersistenceManager.GetEntities<viewPrintReceiptTender>(new RdbQuery(typeof(viewPrintReceiptTender), viewPrintReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
