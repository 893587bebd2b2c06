/*
 * Maps one order row to a typed entity for the IdeaBlade persistence layer. The abstract row class
 * declares one static EntityColumn per database column and a property that reads and writes the
 * entity through that column. The sealed OctopusOrder class adds the Create factory. Create asks a
 * PersistenceManager for a new entity, gives it a generated id, sets the company, OctopusId and
 * ModifyDate fields, and attaches it to the manager. Create never saves, so callers fill the other
 * columns and save through the same manager. Any failure inside Create is logged when a logger is
 * supplied and is always rethrown.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class OctopusOrderDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected and only forwards the DataRowBuilder, so instances come
        /// through the sealed OctopusOrder subclass. That subclass's constructor passes its builder
        /// straight through to here.
        /// </summary>
        protected OctopusOrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The column descriptors are static, so every OctopusOrder instance shares them. Each
        /// descriptor ties a column name to the CLR type its property reads and writes. Id is the
        /// only column given the extra true argument. Create fills Id through GenerateId instead of
        /// setting it by hand.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusOrder), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode and OctopusId are the only columns, besides Id and ModifyDate, that Create
        /// fills, and it takes both from its caller.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OctopusOrder), "CompanyCode", typeof(long));
        /// <summary>
        /// ModifyDate is a non-nullable DateTime. Create stamps it with DateTime.Now, which is
        /// local machine time and not UTC. Its property only stores a value and never refreshes it
        /// on later writes to other columns.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(OctopusOrder), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// Create does not set TransactionId, LocationId or any other remaining column. Callers
        /// must set them on the returned entity before they save.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "TransactionId", typeof(long));
        public static readonly EntityColumn OctopusIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "OctopusId", typeof(long));
        /// <summary>
        /// AppId, CheckoutId, DeviceId and UserId are the only long? columns in this table, so only
        /// these four can hold null through their properties. Id, CompanyCode, TransactionId,
        /// OctopusId and LocationId are plain long.
        /// </summary>
        public static readonly EntityColumn AppIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "AppId", typeof(long?));
        /// <summary>
        /// Billing and shipping addresses are flat string columns, each with the same seven parts,
        /// and there is no grouped address type. Copying a whole address means copying each of its
        /// columns one by one.
        /// </summary>
        public static readonly EntityColumn BillingAddress1EntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingAddress1", typeof(string));
        public static readonly EntityColumn BillingAddress2EntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingAddress2", typeof(string));
        public static readonly EntityColumn BillingCityEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingCity", typeof(string));
        public static readonly EntityColumn BillingCountryEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingCountry", typeof(string));
        public static readonly EntityColumn BillingNameEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingName", typeof(string));
        public static readonly EntityColumn BillingStateEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingState", typeof(string));
        public static readonly EntityColumn BillingZipEntityColumn = new EntityColumn(typeof(OctopusOrder), "BillingZip", typeof(string));
        public static readonly EntityColumn BrowserIpEntityColumn = new EntityColumn(typeof(OctopusOrder), "BrowserIp", typeof(string));
        /// <summary>
        /// BuyerAcceptsMarketing, Confirmed, TaxIncluded and Test are typed as string, not bool.
        /// Any test on them is a text comparison, so the exact stored spelling and case matter.
        /// This class does no conversion on them.
        /// </summary>
        public static readonly EntityColumn BuyerAcceptsMarketingEntityColumn = new EntityColumn(typeof(OctopusOrder), "BuyerAcceptsMarketing", typeof(string));
        public static readonly EntityColumn CancelReasonEntityColumn = new EntityColumn(typeof(OctopusOrder), "CancelReason", typeof(string));
        /// <summary>
        /// CancelledAt, ClosedAt, CreatedAt, ProcessedAt and UpdatedAt are declared as non-nullable
        /// DateTime, as is ModifyDate. None of them uses DateTime?, unlike the long? id columns.
        /// </summary>
        public static readonly EntityColumn CancelledAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "CancelledAt", typeof(DateTime));
        public static readonly EntityColumn CartTokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "CartToken", typeof(string));
        public static readonly EntityColumn CheckoutIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "CheckoutId", typeof(long?));
        public static readonly EntityColumn CheckoutTokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "CheckoutToken", typeof(string));
        public static readonly EntityColumn ClosedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "ClosedAt", typeof(DateTime));
        public static readonly EntityColumn ConfirmedEntityColumn = new EntityColumn(typeof(OctopusOrder), "Confirmed", typeof(string));
        public static readonly EntityColumn ContactEmailEntityColumn = new EntityColumn(typeof(OctopusOrder), "ContactEmail", typeof(string));
        public static readonly EntityColumn CreatedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "CreatedAt", typeof(DateTime));
        public static readonly EntityColumn CurrencyEntityColumn = new EntityColumn(typeof(OctopusOrder), "Currency", typeof(string));
        public static readonly EntityColumn CustomerLocaleEntityColumn = new EntityColumn(typeof(OctopusOrder), "CustomerLocale", typeof(string));
        public static readonly EntityColumn DeviceIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "DeviceId", typeof(long?));
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(OctopusOrder), "Email", typeof(string));
        public static readonly EntityColumn FinancialStatusEntityColumn = new EntityColumn(typeof(OctopusOrder), "FinancialStatus", typeof(string));
        public static readonly EntityColumn FulfillmentStatusEntityColumn = new EntityColumn(typeof(OctopusOrder), "FulfillmentStatus", typeof(string));
        public static readonly EntityColumn GatewayEntityColumn = new EntityColumn(typeof(OctopusOrder), "Gateway", typeof(string));
        public static readonly EntityColumn LandingSiteEntityColumn = new EntityColumn(typeof(OctopusOrder), "LandingSite", typeof(string));
        public static readonly EntityColumn LandingSiteRefEntityColumn = new EntityColumn(typeof(OctopusOrder), "LandingSiteRef", typeof(string));
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "LocationId", typeof(long));
        public static readonly EntityColumn NoteEntityColumn = new EntityColumn(typeof(OctopusOrder), "Note", typeof(string));
        /// <summary>
        /// Number and OrderNumber are strings, so sorting on them orders by text. For example, "10"
        /// sorts before "9" unless the values are parsed first.
        /// </summary>
        public static readonly EntityColumn NumberEntityColumn = new EntityColumn(typeof(OctopusOrder), "Number", typeof(string));
        public static readonly EntityColumn OrderNumberEntityColumn = new EntityColumn(typeof(OctopusOrder), "OrderNumber", typeof(string));
        public static readonly EntityColumn OrderStatusUrlEntityColumn = new EntityColumn(typeof(OctopusOrder), "OrderStatusUrl", typeof(string));
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(OctopusOrder), "Phone", typeof(string));
        public static readonly EntityColumn PresentmentCurrencyEntityColumn = new EntityColumn(typeof(OctopusOrder), "PresentmentCurrency", typeof(string));
        public static readonly EntityColumn ProcessedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "ProcessedAt", typeof(DateTime));
        public static readonly EntityColumn ProcessingMethodEntityColumn = new EntityColumn(typeof(OctopusOrder), "ProcessingMethod", typeof(string));
        public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(OctopusOrder), "Reference", typeof(string));
        public static readonly EntityColumn ReferringSiteEntityColumn = new EntityColumn(typeof(OctopusOrder), "ReferringSite", typeof(string));
        public static readonly EntityColumn ShippingAddress1EntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingAddress1", typeof(string));
        public static readonly EntityColumn ShippingAddress2EntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingAddress2", typeof(string));
        public static readonly EntityColumn ShippingCityEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingCity", typeof(string));
        public static readonly EntityColumn ShippingCountryEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingCountry", typeof(string));
        public static readonly EntityColumn ShippingNameEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingName", typeof(string));
        public static readonly EntityColumn ShippingStateEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingState", typeof(string));
        public static readonly EntityColumn ShippingZipEntityColumn = new EntityColumn(typeof(OctopusOrder), "ShippingZip", typeof(string));
        public static readonly EntityColumn SourceEntityColumn = new EntityColumn(typeof(OctopusOrder), "Source", typeof(string));
        public static readonly EntityColumn SourceIdentifierEntityColumn = new EntityColumn(typeof(OctopusOrder), "SourceIdentifier", typeof(string));
        public static readonly EntityColumn SourceUrlEntityColumn = new EntityColumn(typeof(OctopusOrder), "SourceUrl", typeof(string));
        /// <summary>
        /// All seven money columns, from SubtotalPrice to TotalTipReceived, use decimal, which
        /// avoids binary rounding. For example, 0.1m + 0.2m equals 0.3m exactly. No code here
        /// derives one total from the others, so each is stored exactly as the caller sets it.
        /// </summary>
        public static readonly EntityColumn SubtotalPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "SubtotalPrice", typeof(decimal));
        public static readonly EntityColumn TagsEntityColumn = new EntityColumn(typeof(OctopusOrder), "Tags", typeof(string));
        public static readonly EntityColumn TaxIncludedEntityColumn = new EntityColumn(typeof(OctopusOrder), "TaxIncluded", typeof(string));
        public static readonly EntityColumn TestEntityColumn = new EntityColumn(typeof(OctopusOrder), "Test", typeof(string));
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(OctopusOrder), "Token", typeof(string));
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalDiscounts", typeof(decimal));
        public static readonly EntityColumn TotalLineItemsPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalLineItemsPrice", typeof(decimal));
        public static readonly EntityColumn TotalPriceEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalPrice", typeof(decimal));
        public static readonly EntityColumn TotalPriceUSDEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalPriceUSD", typeof(decimal));
        public static readonly EntityColumn TotalTaxEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalTax", typeof(decimal));
        public static readonly EntityColumn TotalTipReceivedEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalTipReceived", typeof(decimal));
        /// <summary>
        /// TotalWeight is typed as string, not as a number, even though the totals around it are
        /// decimal. Summing or comparing weights needs a parse first.
        /// </summary>
        public static readonly EntityColumn TotalWeightEntityColumn = new EntityColumn(typeof(OctopusOrder), "TotalWeight", typeof(string));
        public static readonly EntityColumn UpdatedAtEntityColumn = new EntityColumn(typeof(OctopusOrder), "UpdatedAt", typeof(DateTime));
        public static readonly EntityColumn UserIdEntityColumn = new EntityColumn(typeof(OctopusOrder), "UserId", typeof(long?));
        /// <summary>
        /// Each property pairs a GetColumnValue and a SetColumnValue on its own descriptor, with
        /// the same generic type the descriptor declares. When adding a column, add both the static
        /// descriptor and the property, and keep the two types identical.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// Setting ModifyDate here is a plain column write, and only Create stamps it
        /// automatically. Code that changes an order later must set ModifyDate itself if that
        /// column should reflect the change.
        /// </summary>
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long OctopusId { get => GetColumnValue<long>(OctopusIdEntityColumn); set => SetColumnValue(OctopusIdEntityColumn, value); }
        /// <summary>
        /// Nullable properties such as AppId read with GetColumnValue&lt;long?&gt;, which matches
        /// the long? in their descriptor. Changing either side alone would leave the getter and the
        /// column disagreeing on the type.
        /// </summary>
        public long? AppId { get => GetColumnValue<long?>(AppIdEntityColumn); set => SetColumnValue(AppIdEntityColumn, value); }
        public string BillingAddress1 { get => GetColumnValue<string>(BillingAddress1EntityColumn); set => SetColumnValue(BillingAddress1EntityColumn, value); }
        public string BillingAddress2 { get => GetColumnValue<string>(BillingAddress2EntityColumn); set => SetColumnValue(BillingAddress2EntityColumn, value); }
        public string BillingCity { get => GetColumnValue<string>(BillingCityEntityColumn); set => SetColumnValue(BillingCityEntityColumn, value); }
        public string BillingCountry { get => GetColumnValue<string>(BillingCountryEntityColumn); set => SetColumnValue(BillingCountryEntityColumn, value); }
        public string BillingName { get => GetColumnValue<string>(BillingNameEntityColumn); set => SetColumnValue(BillingNameEntityColumn, value); }
        public string BillingState { get => GetColumnValue<string>(BillingStateEntityColumn); set => SetColumnValue(BillingStateEntityColumn, value); }
        public string BillingZip { get => GetColumnValue<string>(BillingZipEntityColumn); set => SetColumnValue(BillingZipEntityColumn, value); }
        public string BrowserIp { get => GetColumnValue<string>(BrowserIpEntityColumn); set => SetColumnValue(BrowserIpEntityColumn, value); }
        /// <summary>
        /// BuyerAcceptsMarketing hands back raw text, so a caller that wants a boolean must
        /// interpret the string itself.
        /// </summary>
        public string BuyerAcceptsMarketing { get => GetColumnValue<string>(BuyerAcceptsMarketingEntityColumn); set => SetColumnValue(BuyerAcceptsMarketingEntityColumn, value); }
        public string CancelReason { get => GetColumnValue<string>(CancelReasonEntityColumn); set => SetColumnValue(CancelReasonEntityColumn, value); }
        public DateTime CancelledAt { get => GetColumnValue<DateTime>(CancelledAtEntityColumn); set => SetColumnValue(CancelledAtEntityColumn, value); }
        public string CartToken { get => GetColumnValue<string>(CartTokenEntityColumn); set => SetColumnValue(CartTokenEntityColumn, value); }
        public long? CheckoutId { get => GetColumnValue<long?>(CheckoutIdEntityColumn); set => SetColumnValue(CheckoutIdEntityColumn, value); }
        public string CheckoutToken { get => GetColumnValue<string>(CheckoutTokenEntityColumn); set => SetColumnValue(CheckoutTokenEntityColumn, value); }
        public DateTime ClosedAt { get => GetColumnValue<DateTime>(ClosedAtEntityColumn); set => SetColumnValue(ClosedAtEntityColumn, value); }
        public string Confirmed { get => GetColumnValue<string>(ConfirmedEntityColumn); set => SetColumnValue(ConfirmedEntityColumn, value); }
        public string ContactEmail { get => GetColumnValue<string>(ContactEmailEntityColumn); set => SetColumnValue(ContactEmailEntityColumn, value); }
        public DateTime CreatedAt { get => GetColumnValue<DateTime>(CreatedAtEntityColumn); set => SetColumnValue(CreatedAtEntityColumn, value); }
        public string Currency { get => GetColumnValue<string>(CurrencyEntityColumn); set => SetColumnValue(CurrencyEntityColumn, value); }
        public string CustomerLocale { get => GetColumnValue<string>(CustomerLocaleEntityColumn); set => SetColumnValue(CustomerLocaleEntityColumn, value); }
        public long? DeviceId { get => GetColumnValue<long?>(DeviceIdEntityColumn); set => SetColumnValue(DeviceIdEntityColumn, value); }
        public string Email { get => GetColumnValue<string>(EmailEntityColumn); set => SetColumnValue(EmailEntityColumn, value); }
        public string FinancialStatus { get => GetColumnValue<string>(FinancialStatusEntityColumn); set => SetColumnValue(FinancialStatusEntityColumn, value); }
        public string FulfillmentStatus { get => GetColumnValue<string>(FulfillmentStatusEntityColumn); set => SetColumnValue(FulfillmentStatusEntityColumn, value); }
        public string Gateway { get => GetColumnValue<string>(GatewayEntityColumn); set => SetColumnValue(GatewayEntityColumn, value); }
        public string LandingSite { get => GetColumnValue<string>(LandingSiteEntityColumn); set => SetColumnValue(LandingSiteEntityColumn, value); }
        public string LandingSiteRef { get => GetColumnValue<string>(LandingSiteRefEntityColumn); set => SetColumnValue(LandingSiteRefEntityColumn, value); }
        /// <summary>
        /// LocationId is a plain long, so its property has no null state, unlike AppId or UserId.
        /// </summary>
        public long LocationId { get => GetColumnValue<long>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
        public string Note { get => GetColumnValue<string>(NoteEntityColumn); set => SetColumnValue(NoteEntityColumn, value); }
        public string Number { get => GetColumnValue<string>(NumberEntityColumn); set => SetColumnValue(NumberEntityColumn, value); }
        public string OrderNumber { get => GetColumnValue<string>(OrderNumberEntityColumn); set => SetColumnValue(OrderNumberEntityColumn, value); }
        public string OrderStatusUrl { get => GetColumnValue<string>(OrderStatusUrlEntityColumn); set => SetColumnValue(OrderStatusUrlEntityColumn, value); }
        public string Phone { get => GetColumnValue<string>(PhoneEntityColumn); set => SetColumnValue(PhoneEntityColumn, value); }
        public string PresentmentCurrency { get => GetColumnValue<string>(PresentmentCurrencyEntityColumn); set => SetColumnValue(PresentmentCurrencyEntityColumn, value); }
        public DateTime ProcessedAt { get => GetColumnValue<DateTime>(ProcessedAtEntityColumn); set => SetColumnValue(ProcessedAtEntityColumn, value); }
        public string ProcessingMethod { get => GetColumnValue<string>(ProcessingMethodEntityColumn); set => SetColumnValue(ProcessingMethodEntityColumn, value); }
        public string Reference { get => GetColumnValue<string>(ReferenceEntityColumn); set => SetColumnValue(ReferenceEntityColumn, value); }
        public string ReferringSite { get => GetColumnValue<string>(ReferringSiteEntityColumn); set => SetColumnValue(ReferringSiteEntityColumn, value); }
        public string ShippingAddress1 { get => GetColumnValue<string>(ShippingAddress1EntityColumn); set => SetColumnValue(ShippingAddress1EntityColumn, value); }
        public string ShippingAddress2 { get => GetColumnValue<string>(ShippingAddress2EntityColumn); set => SetColumnValue(ShippingAddress2EntityColumn, value); }
        public string ShippingCity { get => GetColumnValue<string>(ShippingCityEntityColumn); set => SetColumnValue(ShippingCityEntityColumn, value); }
        public string ShippingCountry { get => GetColumnValue<string>(ShippingCountryEntityColumn); set => SetColumnValue(ShippingCountryEntityColumn, value); }
        public string ShippingName { get => GetColumnValue<string>(ShippingNameEntityColumn); set => SetColumnValue(ShippingNameEntityColumn, value); }
        public string ShippingState { get => GetColumnValue<string>(ShippingStateEntityColumn); set => SetColumnValue(ShippingStateEntityColumn, value); }
        public string ShippingZip { get => GetColumnValue<string>(ShippingZipEntityColumn); set => SetColumnValue(ShippingZipEntityColumn, value); }
        public string Source { get => GetColumnValue<string>(SourceEntityColumn); set => SetColumnValue(SourceEntityColumn, value); }
        public string SourceIdentifier { get => GetColumnValue<string>(SourceIdentifierEntityColumn); set => SetColumnValue(SourceIdentifierEntityColumn, value); }
        public string SourceUrl { get => GetColumnValue<string>(SourceUrlEntityColumn); set => SetColumnValue(SourceUrlEntityColumn, value); }
        public decimal SubtotalPrice { get => GetColumnValue<decimal>(SubtotalPriceEntityColumn); set => SetColumnValue(SubtotalPriceEntityColumn, value); }
        public string Tags { get => GetColumnValue<string>(TagsEntityColumn); set => SetColumnValue(TagsEntityColumn, value); }
        public string TaxIncluded { get => GetColumnValue<string>(TaxIncludedEntityColumn); set => SetColumnValue(TaxIncludedEntityColumn, value); }
        public string Test { get => GetColumnValue<string>(TestEntityColumn); set => SetColumnValue(TestEntityColumn, value); }
        public string Token { get => GetColumnValue<string>(TokenEntityColumn); set => SetColumnValue(TokenEntityColumn, value); }
        public decimal TotalDiscounts { get => GetColumnValue<decimal>(TotalDiscountsEntityColumn); set => SetColumnValue(TotalDiscountsEntityColumn, value); }
        public decimal TotalLineItemsPrice { get => GetColumnValue<decimal>(TotalLineItemsPriceEntityColumn); set => SetColumnValue(TotalLineItemsPriceEntityColumn, value); }
        /// <summary>
        /// TotalPrice and TotalPriceUSD are separate columns. Neither setter computes or updates
        /// the other, so code that changes one must set the other explicitly if both must agree.
        /// </summary>
        public decimal TotalPrice { get => GetColumnValue<decimal>(TotalPriceEntityColumn); set => SetColumnValue(TotalPriceEntityColumn, value); }
        public decimal TotalPriceUSD { get => GetColumnValue<decimal>(TotalPriceUSDEntityColumn); set => SetColumnValue(TotalPriceUSDEntityColumn, value); }
        public decimal TotalTax { get => GetColumnValue<decimal>(TotalTaxEntityColumn); set => SetColumnValue(TotalTaxEntityColumn, value); }
        public decimal TotalTipReceived { get => GetColumnValue<decimal>(TotalTipReceivedEntityColumn); set => SetColumnValue(TotalTipReceivedEntityColumn, value); }
        public string TotalWeight { get => GetColumnValue<string>(TotalWeightEntityColumn); set => SetColumnValue(TotalWeightEntityColumn, value); }
        public DateTime UpdatedAt { get => GetColumnValue<DateTime>(UpdatedAtEntityColumn); set => SetColumnValue(UpdatedAtEntityColumn, value); }
        public long? UserId { get => GetColumnValue<long?>(UserIdEntityColumn); set => SetColumnValue(UserIdEntityColumn, value); }
    }

    public sealed partial class OctopusOrder : OctopusOrderDataRow
    {
        /// <summary>
        /// The public constructor lets the persistence layer build OctopusOrder rows from a
        /// DataRowBuilder. It adds nothing beyond the base constructor.
        /// </summary>
        public OctopusOrder(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new order of the company for the store's order octopusId, added to the manager.</summary>
        public static OctopusOrder Create(PersistenceManager manager, long companyCode, long octopusId, ILoggingService logger, string loggingLevel)
        {
            // The try covers all four steps, so a failure in CreateEntity, GenerateId, a setter or
            // AddToManager is handled the same way. The exception is passed to LogException with
            // the given loggingLevel and then rethrown with throw;, which keeps its original stack
            // trace. With a null logger, the ?. call skips logging, but the exception still
            // reaches the caller.
            try
            {
                // CreateEntity builds the entity from the manager's schema but does not attach it.
                // Attaching happens later with AddToManager, after the key and the required fields
                // are set.
                var e = manager.CreateEntity<OctopusOrder>();
                // The id is generated before AddToManager so the entity already carries its key
                // when the manager starts tracking it. The manager chooses the value, and Create
                // never reads or checks it.
                manager.GenerateId(e, OctopusOrderDataRow.IdEntityColumn);
                // The arguments are stored without checks, so a zero companyCode or an octopusId
                // already used by another order is kept as given. All three assignments happen
                // before attaching, so the manager first sees the order with them filled.
                e.CompanyCode = companyCode; e.OctopusId = octopusId; e.ModifyDate = DateTime.Now;
                // Attaching makes the manager track the new order so that a later save through
                // this manager can insert it. Until that save, the order exists only in the
                // manager's cache.
                e.AddToManager();
                // The returned entity is the same instance the manager now tracks. Later property
                // writes on it are what a save will send.
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
