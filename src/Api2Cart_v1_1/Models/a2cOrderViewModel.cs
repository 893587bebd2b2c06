/*
 * Assembles one Api2Cart order, with its lines, customer and fulfillments, into a bindable view
 * model from three sources: the JSON order from the store feed, a stored A2Cv1_1_Order entity with
 * its item collection and customer, or rows of the viewA2Cv1_1_OrderDetails view. Each constructor
 * copies the header fields and then builds OrderItems by passing each source line to the matching
 * a2cOrderItemViewModel constructor. It builds Customer through a2cCustomerViewModel. Only the
 * JSON path fills Fulfillments, and every constructor leaves Transactions empty. The computed
 * properties read the customer and shipping fields at access time.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Api2Cart_v1_1.Models;

public class a2cOrderViewModel : BaseViewModel
{
    /// <summary>
    /// Starts with empty lists so callers can add items without a null check. Customer is null,
    /// which the computed customer properties turn into empty strings.
    /// </summary>
    public a2cOrderViewModel()
    {
        OrderItems = [];
        Customer = null;
        Fulfillments = [];
        Transactions = [];
    }

    /// <summary>
    /// Maps a JSON order that is not yet stored: the three numeric ids are 0 and A2CCustomerId is
    /// null. IsPickupInStore is not read from the JSON, so it stays false and OrderType then
    /// depends only on ShippingAddress1.
    /// </summary>
    public a2cOrderViewModel(RT2_5.Models.Api2Cart_v1_1.Json.Order order)
    {
        Id = 0;
        WebStoreProviderId = 0;
        Api2CartCredId = 0;
        WebId = order.id;
        OrderId = order.order_id;
        // A missing status object or name gives an empty string, not null.
        Status = order.status?.name ?? string.Empty;
        A2CCustomerId = null;
        // TryParse follows current-culture rules. When create_at is missing, the empty string
        // fails to parse and the out value is DateTime.MinValue, so WebCreateAt holds MinValue
        // instead of null; WebModifiedAt below behaves the same way.
        DateTime.TryParse(order.create_at?.value ?? "", out DateTime webCAt);
        WebCreateAt = webCAt;
        DateTime.TryParse(order.modified_at?.value ?? "", out DateTime webMAt);
        WebModifiedAt = webMAt;
        // Each address part goes through null-conditional access, so an order without a shipping
        // or billing address leaves those fields null; the state fields take the state code.
        ShippingFirstName = order.shipping_address?.first_name;
        ShippingLastName = order.shipping_address?.last_name;
        ShippingAddress1 = order.shipping_address?.address1;
        ShippingAddress2 = order.shipping_address?.address2;
        ShippingCity = order.shipping_address?.city;
        ShippingState = order.shipping_address?.state?.code;
        ShippingZip = order.shipping_address?.postcode;
        BillingFirstName = order.billing_address?.first_name;
        BillingLastName = order.billing_address?.last_name;
        BillingAddress1 = order.billing_address?.address1;
        BillingAddress2 = order.billing_address?.address2;
        BillingCity = order.billing_address?.city;
        BillingState = order.billing_address?.state?.code;
        BillingZip = order.billing_address?.postcode;
        // Each missing total becomes 0, so an order with no totals object shows SubTotal, Tax,
        // Total and ShippingTotal all as 0.
        SubTotal = order.totals?.subtotal ?? 0m;
        Tax = order.totals?.tax ?? 0m;
        Total = order.totals?.total ?? 0m;
        ShippingTotal = order.totals?.shipping ?? 0m;
        FinancialStatus = order.additional_fields?.financial_status ?? string.Empty;
        FulfillmentStatus = order.additional_fields?.fulfillment_status ?? string.Empty;

        OrderItems = [];
        // order_products is iterated without a null check, so the JSON order must carry a list,
        // which may be empty.
        foreach (var orderProduct in order.order_products)
        {
            OrderItems.Add(new a2cOrderItemViewModel(orderProduct));
        }
        Customer = new a2cCustomerViewModel(order.customer);

        Fulfillments = [];
        Transactions = [];

        // Count() on a null fulfillments list yields a null int?, and null > 0 is false, so a
        // missing list and an empty list both skip the loop and leave Fulfillments empty.
        if (order.additional_fields?.fulfillments?.Count() > 0)
        {
            foreach (var fulfillment in order.additional_fields?.fulfillments)
            {
                Fulfillments.Add(new a2cShipmentViewModel(fulfillment));
            }
        }
    }

    /// <summary>
    /// Copies a stored order, keeping its ids and IsPickupInStore, and builds one item per entry of
    /// A2Cv1_1_OrderItemses, which must therefore be loaded and non-null. Fulfillments and
    /// transactions are not read from the entity and start empty.
    /// </summary>
    public a2cOrderViewModel(A2Cv1_1_Order order)
    {
        Id = order.Id;
        WebStoreProviderId = order.WebStoreProviderId;
        Api2CartCredId = order.Api2CartCredId;
        WebId = order.WebId;
        OrderId = order.OrderId;
        Status = order.Status;
        A2CCustomerId = order.A2CCustomerId;
        WebCreateAt = order.WebCreateAt;
        WebModifiedAt = order.WebModifiedAt;
        ShippingFirstName = order.ShippingFirstName;
        ShippingLastName = order.ShippingLastName;
        ShippingAddress1 = order.ShippingAddress1;
        ShippingAddress2 = order.ShippingAddress2;
        ShippingCity = order.ShippingCity;
        ShippingState = order.ShippingState;
        ShippingZip = order.ShippingZip;
        BillingFirstName = order.BillingFirstName;
        BillingLastName = order.BillingLastName;
        BillingAddress1 = order.BillingAddress1;
        BillingAddress2 = order.BillingAddress2;
        BillingCity = order.BillingCity;
        BillingState = order.BillingState;
        BillingZip = order.BillingZip;
        SubTotal = order.SubTotal;
        Tax = order.Tax;
        Total = order.Total;
        ShippingTotal = order.ShippingTotal;
        FinancialStatus = order.FinancialStatus;
        FulfillmentStatus = order.FulfillmentStatus;
        IsPickupInStore = order.IsPickupInStore;

        OrderItems = [];
        foreach (var orderProduct in order.A2Cv1_1_OrderItemses)
        {
            OrderItems.Add(new a2cOrderItemViewModel(orderProduct));
        }

        Customer = new a2cCustomerViewModel(order.A2Cv1_1_Customer);

        Fulfillments = [];
        Transactions = [];
    }

    /// <summary>
    /// Builds an order from the flat details view. The order row supplies the header and customer
    /// columns, and each row in details becomes one line item, so a three-item order passes three
    /// rows. IsPickupInStore is not mapped here and stays false.
    /// </summary>
    public a2cOrderViewModel(viewA2Cv1_1_OrderDetails order, List<viewA2Cv1_1_OrderDetails> details)
    {
        // Header ids and totals come from the order-level columns (A2COrderId, OrderSubTotal,
        // OrderTax, OrderTotal), not the item-level ones that the line constructor reads.
        Id = order.A2COrderId;
        WebStoreProviderId = order.WebStoreProviderId;
        Api2CartCredId = order.Api2CartCredId;
        WebId = order.WebId;
        OrderId = order.OrderId;
        Status = order.Status;
        A2CCustomerId = order.A2CCustomerId;
        WebCreateAt = order.WebCreateAt;
        WebModifiedAt = order.WebModifiedAt;
        ShippingFirstName = order.ShippingFirstName;
        ShippingLastName = order.ShippingLastName;
        ShippingAddress1 = order.ShippingAddress1;
        ShippingAddress2 = order.ShippingAddress2;
        ShippingCity = order.ShippingCity;
        ShippingState = order.ShippingState;
        ShippingZip = order.ShippingZip;
        BillingFirstName = order.BillingFirstName;
        BillingLastName = order.BillingLastName;
        BillingAddress1 = order.BillingAddress1;
        BillingAddress2 = order.BillingAddress2;
        BillingCity = order.BillingCity;
        BillingState = order.BillingState;
        BillingZip = order.BillingZip;
        SubTotal = order.OrderSubTotal;
        Tax = order.OrderTax;
        Total = order.OrderTotal;
        ShippingTotal = order.ShippingTotal;
        FinancialStatus = order.FinancialStatus;
        FulfillmentStatus = order.FulfillmentStatus;

        OrderItems = [];
        foreach (var orderProduct in details)
        {
            OrderItems.Add(new a2cOrderItemViewModel(orderProduct));
        }

        // The customer is read from the same view row as the header.
        Customer = new a2cCustomerViewModel(order);

        Fulfillments = [];
        Transactions = [];
    }

    /// <summary>
    /// Every setter stores the value and calls NotifyPropertyChanged with no equality check.
    /// </summary>
    public long Id { get => _id; set { _id = value; NotifyPropertyChanged(); } }
    public long WebStoreProviderId { get => _webStoreProviderId; set { _webStoreProviderId = value; NotifyPropertyChanged(); } }
    public long Api2CartCredId { get => _api2CartCredId; set { _api2CartCredId = value; NotifyPropertyChanged(); } }

    public string WebId { get => _webId; set { _webId = value; NotifyPropertyChanged(); } }
    public string OrderId { get => _orderId; set { _orderId = value; NotifyPropertyChanged(); } }
    public string Status { get => _status; set { _status = value; NotifyPropertyChanged(); } }
    public long? A2CCustomerId { get => _a2cCustomerId; set { _a2cCustomerId = value; NotifyPropertyChanged(); } }
    /// <summary>
    /// Nullable, but the JSON constructor always assigns a value, at worst DateTime.MinValue.
    /// </summary>
    public DateTime? WebCreateAt { get => _webCreateAt; set { _webCreateAt = value; NotifyPropertyChanged(); } }
    public DateTime? WebModifiedAt { get => _webModifiedAt; set { _webModifiedAt = value; NotifyPropertyChanged(); } }
    public string ShippingFirstName { get => _shippingFirstName; set { _shippingFirstName = value; NotifyPropertyChanged(); } }
    public string ShippingLastName { get => _shippingLastName; set { _shippingLastName = value; NotifyPropertyChanged(); } }
    public string ShippingAddress1 { get => _shippingAddress1; set { _shippingAddress1 = value; NotifyPropertyChanged(); } }
    public string ShippingAddress2 { get => _shippingAddress2; set { _shippingAddress2 = value; NotifyPropertyChanged(); } }
    public string ShippingCity { get => _shippingCity; set { _shippingCity = value; NotifyPropertyChanged(); } }
    public string ShippingState { get => _shippingState; set { _shippingState = value; NotifyPropertyChanged(); } }
    public string ShippingZip { get => _shippingZip; set { _shippingZip = value; NotifyPropertyChanged(); } }
    public string BillingFirstName { get => _billingFirstName; set { _billingFirstName = value; NotifyPropertyChanged(); } }
    public string BillingLastName { get => _billingLastName; set { _billingLastName = value; NotifyPropertyChanged(); } }
    public string BillingAddress1 { get => _billingAddress1; set { _billingAddress1 = value; NotifyPropertyChanged(); } }
    public string BillingAddress2 { get => _billingAddress2; set { _billingAddress2 = value; NotifyPropertyChanged(); } }
    public string BillingCity { get => _billingCity; set { _billingCity = value; NotifyPropertyChanged(); } }
    public string BillingState { get => _billingState; set { _billingState = value; NotifyPropertyChanged(); } }
    public string BillingZip { get => _billingZip; set { _billingZip = value; NotifyPropertyChanged(); } }
    public decimal SubTotal { get => _subTotal; set { _subTotal = value; NotifyPropertyChanged(); } }
    public decimal Tax { get => _tax; set { _tax = value; NotifyPropertyChanged(); } }
    public decimal Total { get => _total; set { _total = value; NotifyPropertyChanged(); } }
    public decimal ShippingTotal { get => _shippingTotal; set { _shippingTotal = value; NotifyPropertyChanged(); } }
    public string FinancialStatus { get => _financialStatus; set { _financialStatus = value; NotifyPropertyChanged(); } }
    public string FulfillmentStatus { get => _fulfillmentStatus; set { _fulfillmentStatus = value; NotifyPropertyChanged(); } }

    /// <summary>
    /// Replacing a list raises a notification. Adding to or removing from it does not, because
    /// List&lt;T&gt; reports no changes of its own.
    /// </summary>
    public List<a2cOrderItemViewModel> OrderItems { get => _orderItems; set { _orderItems = value; NotifyPropertyChanged(); } }
    public a2cCustomerViewModel Customer { get => _customer; set { _customer = value; NotifyPropertyChanged(); } }
    public List<a2cShipmentViewModel> Fulfillments { get => _fulfillments; set { _fulfillments = value; NotifyPropertyChanged(); } }
    public List<a2cTransactionViewModel> Transactions { get => _transactions; set { _transactions = value; NotifyPropertyChanged(); } }

    public bool IsPickupInStore { get => _isPickupInStore; set { _isPickupInStore = value; NotifyPropertyChanged(); } }

    #region Computed Properties

    /// <summary>
    /// These read through Customer on each access and return an empty string when Customer or the
    /// field is null.
    /// </summary>
    public string WebCustomerId => Customer?.WebCustomerId ?? string.Empty;
    public string WebCustomerEmail => Customer?.WebCustomerEmail ?? string.Empty;
    public string WebCustomerFirstName => Customer?.WebCustomerFirstName ?? string.Empty;
    public string WebCustomerLastName => Customer?.WebCustomerLastName ?? string.Empty;
    /// <summary>
    /// An order counts as pickup when it is flagged or has no usable first shipping line. For
    /// example, the flag false with ShippingAddress1 "   " gives "Pickup", while the flag false
    /// with a non-blank ShippingAddress1 gives "Ship To Customer".
    /// </summary>
    public string OrderType
    {
        get
        {
            if (IsPickupInStore || string.IsNullOrWhiteSpace(ShippingAddress1))
            {
                return "Pickup";
            }
            else
            {
                return "Ship To Customer";
            }
        }
    }

    #endregion Computed Properties

    #region Private Data

    private long _id;
    private long _webStoreProviderId;
    private long _api2CartCredId;

    private string _webId;
    private string _orderId;
    private string _status;
    private long? _a2cCustomerId;
    private DateTime? _webCreateAt;
    private DateTime? _webModifiedAt;
    private string _shippingFirstName;
    private string _shippingLastName;
    private string _shippingAddress1;
    private string _shippingAddress2;
    private string _shippingCity;
    private string _shippingState;
    private string _shippingZip;
    private string _billingFirstName;
    private string _billingLastName;
    private string _billingAddress1;
    private string _billingAddress2;
    private string _billingCity;
    private string _billingState;
    private string _billingZip;
    private decimal _subTotal;
    private decimal _tax;
    private decimal _total;
    private decimal _shippingTotal;
    private string _financialStatus;
    private string _fulfillmentStatus;

    private List<a2cOrderItemViewModel> _orderItems;
    private a2cCustomerViewModel _customer;
    private List<a2cShipmentViewModel> _fulfillments;
    private List<a2cTransactionViewModel> _transactions;

    private bool _isPickupInStore;

    #endregion Private Data
}
