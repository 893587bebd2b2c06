/*
 * Maps a row of the web order table and adds two lookups that join it to its customer and its line
 * items. The abstract base carries the static EntityColumn descriptors and the typed properties
 * over them: web ids and timestamps, status strings, separate shipping and billing addresses, and
 * money totals. The sealed A2Cv1_1_Order adds A2Cv1_1_Customer, which queries customers whose Id
 * equals A2CCustomerId, and A2Cv1_1_OrderItemses, which queries items whose A2COrderId equals this
 * order's Id. Both lookups go through the row's PersistenceManager.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_OrderDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so only the sealed subclass can be constructed, and the
        /// builder is passed straight to Entity.
        /// </summary>
        protected A2Cv1_1_OrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The trailing true on Id sets it apart from every other column. Id is also the value that
        /// the line-item lookup matches against A2COrderId.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "Api2CartCredId", typeof(long));
        /// <summary>
        /// WebId and OrderId are both strings stored in separate columns, and nothing here keeps
        /// them in step.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "WebId", typeof(string));
        public static readonly EntityColumn OrderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "OrderId", typeof(string));
        public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "Status", typeof(string));
        /// <summary>
        /// A2CCustomerId is declared long? and read with GetColumnValue&lt;long?&gt;, so an order
        /// may carry no customer id. It is the value the A2Cv1_1_Customer lookup compares with the
        /// customer Id.
        /// </summary>
        public static readonly EntityColumn A2CCustomerIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "A2CCustomerId", typeof(long?));
        /// <summary>
        /// Both web timestamps are DateTime?, unlike the non-nullable dates on the credential and
        /// product tables, so callers get a value that may be absent.
        /// </summary>
        public static readonly EntityColumn WebCreateAtEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "WebCreateAt", typeof(DateTime?));
        public static readonly EntityColumn WebModifiedAtEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "WebModifiedAt", typeof(DateTime?));
        /// <summary>
        /// The shipping block runs from first name through zip, and the billing block below repeats
        /// the same seven columns. Each column is set on its own, with no copying between the two
        /// blocks.
        /// </summary>
        public static readonly EntityColumn ShippingFirstNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingFirstName", typeof(string));
        public static readonly EntityColumn ShippingLastNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingLastName", typeof(string));
        public static readonly EntityColumn ShippingAddress1EntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingAddress1", typeof(string));
        public static readonly EntityColumn ShippingAddress2EntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingAddress2", typeof(string));
        public static readonly EntityColumn ShippingCityEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingCity", typeof(string));
        public static readonly EntityColumn ShippingStateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingState", typeof(string));
        public static readonly EntityColumn ShippingZipEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingZip", typeof(string));
        public static readonly EntityColumn BillingFirstNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingFirstName", typeof(string));
        public static readonly EntityColumn BillingLastNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingLastName", typeof(string));
        public static readonly EntityColumn BillingAddress1EntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingAddress1", typeof(string));
        public static readonly EntityColumn BillingAddress2EntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingAddress2", typeof(string));
        public static readonly EntityColumn BillingCityEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingCity", typeof(string));
        public static readonly EntityColumn BillingStateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingState", typeof(string));
        public static readonly EntityColumn BillingZipEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "BillingZip", typeof(string));
        /// <summary>
        /// SubTotal, Tax, Total and ShippingTotal are independent decimal columns, and this class
        /// does not derive Total from the others. For example, with SubTotal 100, Tax 8 and
        /// ShippingTotal 5 stored as given, Total holds whatever was assigned, whether or not that
        /// is 113.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "SubTotal", typeof(decimal));
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "Tax", typeof(decimal));
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "Total", typeof(decimal));
        public static readonly EntityColumn ShippingTotalEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "ShippingTotal", typeof(decimal));
        /// <summary>
        /// Status, FinancialStatus and FulfillmentStatus are three free strings, with no enum or
        /// check in this class.
        /// </summary>
        public static readonly EntityColumn FinancialStatusEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "FinancialStatus", typeof(string));
        public static readonly EntityColumn FulfillmentStatusEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "FulfillmentStatus", typeof(string));
        /// <summary>
        /// IsPickupInStore is a non-nullable bool, so an order is either flagged for pickup or not.
        /// </summary>
        public static readonly EntityColumn IsPickupInStoreEntityColumn = new EntityColumn(typeof(A2Cv1_1_Order), "IsPickupInStore", typeof(bool));
        /// <summary>
        /// Every property pairs one column with a type argument equal to the type given to that
        /// column above. A mismatch, such as reading A2CCustomerId as long, asks for a type the
        /// column does not declare.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public string WebId { get => GetColumnValue<string>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string OrderId { get => GetColumnValue<string>(OrderIdEntityColumn); set => SetColumnValue(OrderIdEntityColumn, value); }
        public string Status { get => GetColumnValue<string>(StatusEntityColumn); set => SetColumnValue(StatusEntityColumn, value); }
        public long? A2CCustomerId { get => GetColumnValue<long?>(A2CCustomerIdEntityColumn); set => SetColumnValue(A2CCustomerIdEntityColumn, value); }
        public DateTime? WebCreateAt { get => GetColumnValue<DateTime?>(WebCreateAtEntityColumn); set => SetColumnValue(WebCreateAtEntityColumn, value); }
        public DateTime? WebModifiedAt { get => GetColumnValue<DateTime?>(WebModifiedAtEntityColumn); set => SetColumnValue(WebModifiedAtEntityColumn, value); }
        public string ShippingFirstName { get => GetColumnValue<string>(ShippingFirstNameEntityColumn); set => SetColumnValue(ShippingFirstNameEntityColumn, value); }
        public string ShippingLastName { get => GetColumnValue<string>(ShippingLastNameEntityColumn); set => SetColumnValue(ShippingLastNameEntityColumn, value); }
        public string ShippingAddress1 { get => GetColumnValue<string>(ShippingAddress1EntityColumn); set => SetColumnValue(ShippingAddress1EntityColumn, value); }
        public string ShippingAddress2 { get => GetColumnValue<string>(ShippingAddress2EntityColumn); set => SetColumnValue(ShippingAddress2EntityColumn, value); }
        public string ShippingCity { get => GetColumnValue<string>(ShippingCityEntityColumn); set => SetColumnValue(ShippingCityEntityColumn, value); }
        public string ShippingState { get => GetColumnValue<string>(ShippingStateEntityColumn); set => SetColumnValue(ShippingStateEntityColumn, value); }
        public string ShippingZip { get => GetColumnValue<string>(ShippingZipEntityColumn); set => SetColumnValue(ShippingZipEntityColumn, value); }
        public string BillingFirstName { get => GetColumnValue<string>(BillingFirstNameEntityColumn); set => SetColumnValue(BillingFirstNameEntityColumn, value); }
        public string BillingLastName { get => GetColumnValue<string>(BillingLastNameEntityColumn); set => SetColumnValue(BillingLastNameEntityColumn, value); }
        public string BillingAddress1 { get => GetColumnValue<string>(BillingAddress1EntityColumn); set => SetColumnValue(BillingAddress1EntityColumn, value); }
        public string BillingAddress2 { get => GetColumnValue<string>(BillingAddress2EntityColumn); set => SetColumnValue(BillingAddress2EntityColumn, value); }
        public string BillingCity { get => GetColumnValue<string>(BillingCityEntityColumn); set => SetColumnValue(BillingCityEntityColumn, value); }
        public string BillingState { get => GetColumnValue<string>(BillingStateEntityColumn); set => SetColumnValue(BillingStateEntityColumn, value); }
        public string BillingZip { get => GetColumnValue<string>(BillingZipEntityColumn); set => SetColumnValue(BillingZipEntityColumn, value); }
        public decimal SubTotal { get => GetColumnValue<decimal>(SubTotalEntityColumn); set => SetColumnValue(SubTotalEntityColumn, value); }
        public decimal Tax { get => GetColumnValue<decimal>(TaxEntityColumn); set => SetColumnValue(TaxEntityColumn, value); }
        public decimal Total { get => GetColumnValue<decimal>(TotalEntityColumn); set => SetColumnValue(TotalEntityColumn, value); }
        public decimal ShippingTotal { get => GetColumnValue<decimal>(ShippingTotalEntityColumn); set => SetColumnValue(ShippingTotalEntityColumn, value); }
        public string FinancialStatus { get => GetColumnValue<string>(FinancialStatusEntityColumn); set => SetColumnValue(FinancialStatusEntityColumn, value); }
        public string FulfillmentStatus { get => GetColumnValue<string>(FulfillmentStatusEntityColumn); set => SetColumnValue(FulfillmentStatusEntityColumn, value); }
        public bool IsPickupInStore { get => GetColumnValue<bool>(IsPickupInStoreEntityColumn); set => SetColumnValue(IsPickupInStoreEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Order : A2Cv1_1_OrderDataRow
    {
        /// <summary>
        /// This public constructor materialises rows and adds nothing beyond the base.
        /// </summary>
        public A2Cv1_1_Order(DataRowBuilder builder) : base(builder) { }

        /// <summary>The web customer who placed the order.</summary>
        public A2Cv1_1_Customer A2Cv1_1_Customer =>
            PersistenceManager.GetEntity<A2Cv1_1_Customer>(new RdbQuery(typeof(A2Cv1_1_Customer), A2Cv1_1_CustomerDataRow.IdEntityColumn, EntityQueryOp.EQ, A2CCustomerId));

        /// <summary>The order's line items.</summary>
        public EntityList<A2Cv1_1_OrderItems> A2Cv1_1_OrderItemses =>
            PersistenceManager.GetEntities<A2Cv1_1_OrderItems>(new RdbQuery(typeof(A2Cv1_1_OrderItems), A2Cv1_1_OrderItemsDataRow.A2COrderIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
