/*
 * Gives typed, read-write access to one record with many transaction, customer, store and
 * line-item columns, built on the IdeaBlade Entity base class. The abstract base declares one
 * static EntityColumn descriptor per column, giving the column name and CLR type, and registers
 * each against the sealed viewTransactionFullDetail type. Each property reads through
 * GetColumnValue and writes through SetColumnValue using its own descriptor, so the class keeps no
 * backing fields and all values live in the row the Entity wraps. The sealed subclass only adds a
 * public constructor that takes a DataRowBuilder, which the persistence layer supplies when it
 * builds rows.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionFullDetailDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected and passes the builder straight to Entity, so this abstract
        /// class adds no state of its own and can be created only through the sealed subclass
        /// below.
        /// </summary>
        protected viewTransactionFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Each descriptor passes typeof(viewTransactionFullDetail), the concrete sealed type
        /// rather than this abstract base, so the columns belong to the type that is actually
        /// instantiated. The string names the column and is spelled the same as its property below.
        /// The third argument is the CLR type, here long?, so CustomerCode can read as null. No
        /// descriptor in this class passes the fourth true argument that the list-items and
        /// shipping views give their id column.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerCode", typeof(long?));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionTypeId", typeof(long));
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Address1", typeof(string));
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Address2", typeof(string));
        /// <summary>
        /// Money columns are decimal. CashAdvantageAmt, ShippingTaxes, TotalDiscounts and the
        /// transaction totals are non-nullable, while ShippingCharge and StoreCredit are declared
        /// decimal? and may read as null, so code that sums amounts has to treat those two
        /// separately.
        /// </summary>
        public static readonly EntityColumn CashAdvantageAmtEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CashAdvantageAmt", typeof(decimal));
        public static readonly EntityColumn CashierEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Cashier", typeof(long?));
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "City", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CompanyName", typeof(string));
        /// <summary>
        /// CreatedBy, EmployeeId and WorkstationId are non-nullable long, while Cashier, VoidedBy,
        /// LockedByEmployeeId and LoyaltyId are long?. Only the second group can be absent on a
        /// row.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CreatedBy", typeof(long));
        public static readonly EntityColumn CustomerCompanyEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerCompany", typeof(string));
        public static readonly EntityColumn CustomerCompanyIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerCompanyId", typeof(long?));
        public static readonly EntityColumn CustomerEmailEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerEmail", typeof(string));
        public static readonly EntityColumn CustomerFirstNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerFirstName", typeof(string));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerId", typeof(string));
        public static readonly EntityColumn CustomerLastNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerLastName", typeof(string));
        public static readonly EntityColumn CustomerPhoneEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerPhone", typeof(string));
        public static readonly EntityColumn CustomerSuffixEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "CustomerSuffix", typeof(string));
        public static readonly EntityColumn DetailNotesEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "DetailNotes", typeof(string));
        /// <summary>
        /// The date columns split the same way. DueDate, EndDate, LockedTimestamp and VoidedDate
        /// are DateTime? and may be null, while FilterDate and StartDate are declared as plain
        /// DateTime.
        /// </summary>
        public static readonly EntityColumn DueDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "DueDate", typeof(DateTime?));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "EmployeeId", typeof(long));
        public static readonly EntityColumn EmployeeUsernameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "EmployeeUsername", typeof(string));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "EndDate", typeof(DateTime?));
        public static readonly EntityColumn ExchangeReturnTransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ExchangeReturnTransactionId", typeof(long?));
        public static readonly EntityColumn FilterDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "FilterDate", typeof(DateTime));
        public static readonly EntityColumn FlashBarcodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "FlashBarcode", typeof(string));
        public static readonly EntityColumn HeaderUdf1EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "HeaderUdf1", typeof(string));
        public static readonly EntityColumn HeaderUdf2EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "HeaderUdf2", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// IsCompanyRepresentitive keeps this spelling in both the field name and the column
        /// string. The string decides which column the descriptor refers to, so renaming the
        /// property or field alone leaves the mapping as it is, but editing the string changes it.
        /// </summary>
        public static readonly EntityColumn IsCompanyOwnerEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsCompanyOwner", typeof(bool));
        public static readonly EntityColumn IsCompanyRepresentitiveEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsCompanyRepresentitive", typeof(bool));
        /// <summary>
        /// These flags and PickedUp are declared as non-nullable bool, so every row reads them as
        /// true or false, with no third state.
        /// </summary>
        public static readonly EntityColumn IsExchangeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsExchange", typeof(bool));
        public static readonly EntityColumn IsReturnedEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsReturned", typeof(bool));
        public static readonly EntityColumn IsSpecialOrderEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsSpecialOrder", typeof(bool));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "IsVoided", typeof(bool));
        /// <summary>
        /// LineItemCustomerCode is non-nullable long while CustomerCode is long?. A row can
        /// therefore have a null CustomerCode and still read a number for LineItemCustomerCode, so
        /// the two cannot be used interchangeably.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn LockedByEmployeeIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LockedByEmployeeId", typeof(long?));
        public static readonly EntityColumn LockedTimestampEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LockedTimestamp", typeof(DateTime?));
        public static readonly EntityColumn LoyaltyIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "LoyaltyId", typeof(long?));
        /// <summary>
        /// Notes1 through Notes4, NotesLong and DetailNotes are separate string columns, each read
        /// and written on its own through its own descriptor. Nothing here joins or trims them.
        /// </summary>
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Notes1", typeof(string));
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Notes2", typeof(string));
        public static readonly EntityColumn Notes3EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Notes3", typeof(string));
        public static readonly EntityColumn Notes4EntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Notes4", typeof(string));
        public static readonly EntityColumn NotesLongEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "NotesLong", typeof(string));
        public static readonly EntityColumn PickedUpEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "PickedUp", typeof(bool));
        public static readonly EntityColumn PrimaryVendorsEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "PrimaryVendors", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn RecDisplayNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "RecDisplayName", typeof(string));
        public static readonly EntityColumn ReceiptTitleTextEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ReceiptTitleText", typeof(string));
        /// <summary>
        /// ShippingCharge is decimal? here, but ShippingTaxes on the next line is non-nullable.
        /// viewTransactionShippingDetail declares its own ShippingCharge as plain decimal, so the
        /// same column name has different nullability in the two classes.
        /// </summary>
        public static readonly EntityColumn ShippingChargeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ShippingCharge", typeof(decimal?));
        public static readonly EntityColumn ShippingTaxesEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "ShippingTaxes", typeof(decimal));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "StartDate", typeof(DateTime));
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "State", typeof(string));
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "StoreCredit", typeof(decimal?));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "StoreName", typeof(string));
        public static readonly EntityColumn StorePhoneEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "StorePhone", typeof(string));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TotalDiscounts", typeof(decimal));
        /// <summary>
        /// This row type carries both TransactionId and TransactionDetailId, and neither gets the
        /// extra true argument that viewTransactionListItems passes for its TransactionDetailId.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionSubTotal, TransactionTaxes and TransactionTotal are three independent stored
        /// columns. The class computes no relation between them, so any total that is shown comes
        /// straight from the data source.
        /// </summary>
        public static readonly EntityColumn TransactionSubTotalEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionSubTotal", typeof(decimal));
        public static readonly EntityColumn TransactionTaxesEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionTaxes", typeof(decimal));
        public static readonly EntityColumn TransactionTotalEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionTotal", typeof(decimal));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionType", typeof(string));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn VoidedByEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "VoidedBy", typeof(long?));
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "VoidedDate", typeof(DateTime?));
        public static readonly EntityColumn VoidedReasonEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "VoidedReason", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "WorkstationId", typeof(long));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "WorkstationName", typeof(string));
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Zip", typeof(string));
        /// <summary>
        /// Quantity and UOMQty are decimal, so fractional quantities such as 1.5 are kept without
        /// being truncated to an integer.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Quantity", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "UOMQty", typeof(decimal));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "SerialNumber", typeof(string));
        /// <summary>
        /// TransactionDetailId, Sku, SkuExtended and Description come after Zip, outside the
        /// alphabetical run above. Declaration order does not matter, because each property names
        /// its descriptor field directly.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewTransactionFullDetail), "Description", typeof(string));
        /// <summary>
        /// Each property is a thin pass-through. The getter calls GetColumnValue with a type
        /// argument that matches its descriptor's declared type, long? here, and the setter hands
        /// the value to SetColumnValue with the same descriptor. Every read therefore reflects the
        /// row's current value. If a descriptor's type changes, this generic argument and the
        /// property type have to change with it to stay in step.
        /// </summary>
        public long? CustomerCode { get => GetColumnValue<long?>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long TransactionTypeId { get => GetColumnValue<long>(TransactionTypeIdEntityColumn); set => SetColumnValue(TransactionTypeIdEntityColumn, value); }
        public string Address1 { get => GetColumnValue<string>(Address1EntityColumn); set => SetColumnValue(Address1EntityColumn, value); }
        public string Address2 { get => GetColumnValue<string>(Address2EntityColumn); set => SetColumnValue(Address2EntityColumn, value); }
        /// <summary>
        /// CashAdvantageAmt is read as non-nullable decimal, matching its descriptor, so callers
        /// get a number with no null check.
        /// </summary>
        public decimal CashAdvantageAmt { get => GetColumnValue<decimal>(CashAdvantageAmtEntityColumn); set => SetColumnValue(CashAdvantageAmtEntityColumn, value); }
        public long? Cashier { get => GetColumnValue<long?>(CashierEntityColumn); set => SetColumnValue(CashierEntityColumn, value); }
        public string City { get => GetColumnValue<string>(CityEntityColumn); set => SetColumnValue(CityEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public string CustomerCompany { get => GetColumnValue<string>(CustomerCompanyEntityColumn); set => SetColumnValue(CustomerCompanyEntityColumn, value); }
        public long? CustomerCompanyId { get => GetColumnValue<long?>(CustomerCompanyIdEntityColumn); set => SetColumnValue(CustomerCompanyIdEntityColumn, value); }
        public string CustomerEmail { get => GetColumnValue<string>(CustomerEmailEntityColumn); set => SetColumnValue(CustomerEmailEntityColumn, value); }
        public string CustomerFirstName { get => GetColumnValue<string>(CustomerFirstNameEntityColumn); set => SetColumnValue(CustomerFirstNameEntityColumn, value); }
        public string CustomerId { get => GetColumnValue<string>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public string CustomerLastName { get => GetColumnValue<string>(CustomerLastNameEntityColumn); set => SetColumnValue(CustomerLastNameEntityColumn, value); }
        public string CustomerPhone { get => GetColumnValue<string>(CustomerPhoneEntityColumn); set => SetColumnValue(CustomerPhoneEntityColumn, value); }
        public string CustomerSuffix { get => GetColumnValue<string>(CustomerSuffixEntityColumn); set => SetColumnValue(CustomerSuffixEntityColumn, value); }
        public string DetailNotes { get => GetColumnValue<string>(DetailNotesEntityColumn); set => SetColumnValue(DetailNotesEntityColumn, value); }
        /// <summary>
        /// DueDate is read as DateTime?, so callers must check HasValue before using it. The same
        /// applies to EndDate, LockedTimestamp and VoidedDate.
        /// </summary>
        public DateTime? DueDate { get => GetColumnValue<DateTime?>(DueDateEntityColumn); set => SetColumnValue(DueDateEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public string EmployeeUsername { get => GetColumnValue<string>(EmployeeUsernameEntityColumn); set => SetColumnValue(EmployeeUsernameEntityColumn, value); }
        public DateTime? EndDate { get => GetColumnValue<DateTime?>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long? ExchangeReturnTransactionId { get => GetColumnValue<long?>(ExchangeReturnTransactionIdEntityColumn); set => SetColumnValue(ExchangeReturnTransactionIdEntityColumn, value); }
        /// <summary>
        /// FilterDate is read as plain DateTime, unlike the nullable DueDate and EndDate around it.
        /// </summary>
        public DateTime FilterDate { get => GetColumnValue<DateTime>(FilterDateEntityColumn); set => SetColumnValue(FilterDateEntityColumn, value); }
        public string FlashBarcode { get => GetColumnValue<string>(FlashBarcodeEntityColumn); set => SetColumnValue(FlashBarcodeEntityColumn, value); }
        public string HeaderUdf1 { get => GetColumnValue<string>(HeaderUdf1EntityColumn); set => SetColumnValue(HeaderUdf1EntityColumn, value); }
        public string HeaderUdf2 { get => GetColumnValue<string>(HeaderUdf2EntityColumn); set => SetColumnValue(HeaderUdf2EntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsCompanyOwner { get => GetColumnValue<bool>(IsCompanyOwnerEntityColumn); set => SetColumnValue(IsCompanyOwnerEntityColumn, value); }
        public bool IsCompanyRepresentitive { get => GetColumnValue<bool>(IsCompanyRepresentitiveEntityColumn); set => SetColumnValue(IsCompanyRepresentitiveEntityColumn, value); }
        public bool IsExchange { get => GetColumnValue<bool>(IsExchangeEntityColumn); set => SetColumnValue(IsExchangeEntityColumn, value); }
        public bool IsReturned { get => GetColumnValue<bool>(IsReturnedEntityColumn); set => SetColumnValue(IsReturnedEntityColumn, value); }
        public bool IsSpecialOrder { get => GetColumnValue<bool>(IsSpecialOrderEntityColumn); set => SetColumnValue(IsSpecialOrderEntityColumn, value); }
        public bool IsVoided { get => GetColumnValue<bool>(IsVoidedEntityColumn); set => SetColumnValue(IsVoidedEntityColumn, value); }
        /// <summary>
        /// Compare CustomerCode above: this getter asks for long, not long?, which matches the
        /// non-nullable descriptor for the line-item code.
        /// </summary>
        public long LineItemCustomerCode { get => GetColumnValue<long>(LineItemCustomerCodeEntityColumn); set => SetColumnValue(LineItemCustomerCodeEntityColumn, value); }
        public long? LockedByEmployeeId { get => GetColumnValue<long?>(LockedByEmployeeIdEntityColumn); set => SetColumnValue(LockedByEmployeeIdEntityColumn, value); }
        public DateTime? LockedTimestamp { get => GetColumnValue<DateTime?>(LockedTimestampEntityColumn); set => SetColumnValue(LockedTimestampEntityColumn, value); }
        public long? LoyaltyId { get => GetColumnValue<long?>(LoyaltyIdEntityColumn); set => SetColumnValue(LoyaltyIdEntityColumn, value); }
        public string Notes1 { get => GetColumnValue<string>(Notes1EntityColumn); set => SetColumnValue(Notes1EntityColumn, value); }
        public string Notes2 { get => GetColumnValue<string>(Notes2EntityColumn); set => SetColumnValue(Notes2EntityColumn, value); }
        public string Notes3 { get => GetColumnValue<string>(Notes3EntityColumn); set => SetColumnValue(Notes3EntityColumn, value); }
        public string Notes4 { get => GetColumnValue<string>(Notes4EntityColumn); set => SetColumnValue(Notes4EntityColumn, value); }
        public string NotesLong { get => GetColumnValue<string>(NotesLongEntityColumn); set => SetColumnValue(NotesLongEntityColumn, value); }
        public bool PickedUp { get => GetColumnValue<bool>(PickedUpEntityColumn); set => SetColumnValue(PickedUpEntityColumn, value); }
        public string PrimaryVendors { get => GetColumnValue<string>(PrimaryVendorsEntityColumn); set => SetColumnValue(PrimaryVendorsEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string RecDisplayName { get => GetColumnValue<string>(RecDisplayNameEntityColumn); set => SetColumnValue(RecDisplayNameEntityColumn, value); }
        public string ReceiptTitleText { get => GetColumnValue<string>(ReceiptTitleTextEntityColumn); set => SetColumnValue(ReceiptTitleTextEntityColumn, value); }
        /// <summary>
        /// The ShippingCharge setter accepts null because the property is decimal?. The
        /// ShippingTaxes setter on the next line takes only a decimal value.
        /// </summary>
        public decimal? ShippingCharge { get => GetColumnValue<decimal?>(ShippingChargeEntityColumn); set => SetColumnValue(ShippingChargeEntityColumn, value); }
        public decimal ShippingTaxes { get => GetColumnValue<decimal>(ShippingTaxesEntityColumn); set => SetColumnValue(ShippingTaxesEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public string State { get => GetColumnValue<string>(StateEntityColumn); set => SetColumnValue(StateEntityColumn, value); }
        public decimal? StoreCredit { get => GetColumnValue<decimal?>(StoreCreditEntityColumn); set => SetColumnValue(StoreCreditEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string StorePhone { get => GetColumnValue<string>(StorePhoneEntityColumn); set => SetColumnValue(StorePhoneEntityColumn, value); }
        public decimal TotalDiscounts { get => GetColumnValue<decimal>(TotalDiscountsEntityColumn); set => SetColumnValue(TotalDiscountsEntityColumn, value); }
        /// <summary>
        /// TransactionId is read as non-nullable long, as are TransactionTypeId, CompanyCode and
        /// InvGroupId.
        /// </summary>
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public decimal TransactionSubTotal { get => GetColumnValue<decimal>(TransactionSubTotalEntityColumn); set => SetColumnValue(TransactionSubTotalEntityColumn, value); }
        public decimal TransactionTaxes { get => GetColumnValue<decimal>(TransactionTaxesEntityColumn); set => SetColumnValue(TransactionTaxesEntityColumn, value); }
        public decimal TransactionTotal { get => GetColumnValue<decimal>(TransactionTotalEntityColumn); set => SetColumnValue(TransactionTotalEntityColumn, value); }
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public long? VoidedBy { get => GetColumnValue<long?>(VoidedByEntityColumn); set => SetColumnValue(VoidedByEntityColumn, value); }
        public DateTime? VoidedDate { get => GetColumnValue<DateTime?>(VoidedDateEntityColumn); set => SetColumnValue(VoidedDateEntityColumn, value); }
        public string VoidedReason { get => GetColumnValue<string>(VoidedReasonEntityColumn); set => SetColumnValue(VoidedReasonEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
        public string Zip { get => GetColumnValue<string>(ZipEntityColumn); set => SetColumnValue(ZipEntityColumn, value); }
        /// <summary>
        /// Quantity and UOMQty are read and written as decimal. Neither is derived from the other
        /// here; each comes from its own column.
        /// </summary>
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal UOMQty { get => GetColumnValue<decimal>(UOMQtyEntityColumn); set => SetColumnValue(UOMQtyEntityColumn, value); }
        public string SerialNumber { get => GetColumnValue<string>(SerialNumberEntityColumn); set => SetColumnValue(SerialNumberEntityColumn, value); }
        /// <summary>
        /// TransactionDetailId is read as non-nullable long, so every row reads a value for it
        /// alongside TransactionId.
        /// </summary>
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// Description is the last column accessor, and like every property here it has no
        /// validation: any string, including null, goes straight to SetColumnValue.
        /// </summary>
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public sealed partial class viewTransactionFullDetail : viewTransactionFullDetailDataRow
    {
        /// <summary>
        /// The public constructor on the sealed type is the only way to create an instance, since
        /// the base is abstract. Every descriptor above refers to this type.
        /// </summary>
        public viewTransactionFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
