/*
 * Holds one Api2Cart order line as a bindable view model. It is filled from one of three sources:
 * a line parsed from the store's JSON order feed, a stored A2Cv1_1_OrderItems entity, or a row of
 * the viewA2Cv1_1_OrderDetails view. Each source has its own constructor that copies fields one at
 * a time, and a2cOrderViewModel calls these constructors to build its OrderItems list.
 */
using EntityServices.ViewModels;
using RT2_5.Models;

namespace EntityServices.Api2Cart_v1_1.Models;

public class a2cOrderItemViewModel : BaseViewModel
{
    public a2cOrderItemViewModel() { }

    /// <summary>
    /// Maps a JSON order line that has no database identity yet. Id, WebStoreProviderId and
    /// Api2CartCredId are 0 and every A2C link id is null until something assigns them. VariantSku,
    /// VariantName, Size1, Size2, Color and RtProductId stay null because the JSON line carries
    /// none of them.
    /// </summary>
    public a2cOrderItemViewModel(RT2_5.Models.Api2Cart_v1_1.Json.OrderProducts orderProduct)
    {
        Id = 0;
        WebStoreProviderId = 0;
        Api2CartCredId = 0;
        A2COrderId = null;
        WebOrderProductId = orderProduct.order_product_id;
        WebProductId = orderProduct.product_id;
        A2CProductId = null;
        WebVariantId = orderProduct.variant_id;
        A2CVariantId = null;
        // Nullable JSON amounts become 0 instead of null. For example, price null, quantity 3 and
        // total_price 30 give UnitPrice 0, Quantity 3 and TotalPrice 30, because TotalPrice is
        // copied as sent and is not recomputed from price times quantity.
        UnitPrice = orderProduct.price ?? 0m;
        Quantity = orderProduct.quantity ?? 0m;
        TotalPrice = orderProduct.total_price ?? 0m;
        Tax_Percent = orderProduct.tax_percent ?? 0m;
        Tax_Amount = orderProduct.tax_value ?? 0m;
        // Nothing on the JSON line feeds shipped quantity, so it starts at 0.
        ShippedQty = 0m;
    }

    /// <summary>
    /// Copies a stored entity field for field, keeping its database Id and link ids; the variant
    /// description fields stay null because the entity supplies none.
    /// </summary>
    public a2cOrderItemViewModel(A2Cv1_1_OrderItems orderProduct)
    {
        Id = orderProduct.Id;
        WebStoreProviderId = orderProduct.WebStoreProviderId;
        Api2CartCredId = orderProduct.Api2CartCredId;
        A2COrderId = orderProduct.A2COrderId;
        WebOrderProductId = orderProduct.WebOrderProductId;
        WebProductId = orderProduct.WebProductId;
        A2CProductId = orderProduct.A2CProductId;
        WebVariantId = orderProduct.WebVariantId;
        A2CVariantId = orderProduct.A2CVariantId;
        UnitPrice = orderProduct.UnitPrice;
        Quantity = orderProduct.Quantity;
        TotalPrice = orderProduct.TotalPrice;
        Tax_Percent = orderProduct.TaxPercent;
        Tax_Amount = orderProduct.TaxAmount;
        ShippedQty = orderProduct.ShippedQty;
    }

    /// <summary>
    /// Builds the line from a row of the details view, and is the only constructor that fills the
    /// variant name, SKU, sizes, color and RtProductId.
    /// </summary>
    public a2cOrderItemViewModel(viewA2Cv1_1_OrderDetails item)
    {
        // A view row carries both order and item keys: the item's own key is A2COrderItemId, and
        // A2COrderId only sets the link to the parent order below.
        Id = item.A2COrderItemId;
        WebStoreProviderId = item.WebStoreProviderId;
        Api2CartCredId = item.Api2CartCredId;
        A2COrderId = item.A2COrderId;
        WebOrderProductId = item.WebOrderProductId;
        WebProductId = item.WebProductId;
        A2CProductId = item.A2CProductId;
        WebVariantId = item.WebVariantId;
        A2CVariantId = item.A2CVariantId;
        UnitPrice = item.UnitPrice;
        Quantity = item.Quantity;
        // Column names differ from the entity here: TotalPrice reads ItemPriceExtWTax and the tax
        // pair reads the Item-prefixed columns.
        TotalPrice = item.ItemPriceExtWTax;
        Tax_Percent = item.ItemTaxPercent; 
        Tax_Amount= item.ItemTaxAmount;
        ShippedQty = item.ShippedQty;
        VariantName = item.VariantName;
        VariantSku = item.VariantSku;
        Size1 = item.Size1;
        Size2 = item.Size2;
        Color = item.Color;
        RtProductId = item.RtProductId;
    }

    /// <summary>
    /// Every setter writes the backing field and then calls NotifyPropertyChanged with no equality
    /// check, so assigning the same value still raises a notification.
    /// </summary>
    public long Id { get => _id; set { _id = value; NotifyPropertyChanged(); } }
    public long WebStoreProviderId { get => _webStoreProviderId; set { _webStoreProviderId = value; NotifyPropertyChanged(); } }
    public long Api2CartCredId { get => _api2CartCredId; set { _api2CartCredId = value; NotifyPropertyChanged(); } }

    public long? A2COrderId { get => _a2cOrderId; set { _a2cOrderId = value; NotifyPropertyChanged(); } }
    public string WebOrderProductId { get => _webOrderProductId; set { _webOrderProductId = value; NotifyPropertyChanged(); } }
    public string WebProductId { get => _webProductId; set { _webProductId = value; NotifyPropertyChanged(); } }
    public long? A2CProductId { get => _a2cProductId; set { _a2cProductId = value; NotifyPropertyChanged(); } }
    public string WebVariantId { get => _webVariantId; set { _webVariantId = value; NotifyPropertyChanged(); } }
    public long? A2CVariantId { get => _a2cVariantId; set { _a2cVariantId = value; NotifyPropertyChanged(); } }
    public decimal UnitPrice { get => _unitPrice; set { _unitPrice = value; NotifyPropertyChanged(); } }
    public decimal Quantity { get => _quantity; set { _quantity = value; NotifyPropertyChanged(); } }
    public decimal DiscountAmount { get => _discountAmount; set { _discountAmount = value; NotifyPropertyChanged(); } }
    public decimal TotalPrice { get => _totalprice; set { _totalprice = value; NotifyPropertyChanged(); } }
    public decimal Tax_Percent { get => _tax_Percent; set { _tax_Percent = value; NotifyPropertyChanged(); } }
    public decimal Tax_Amount { get => _tax_amount; set { _tax_amount = value; NotifyPropertyChanged(); } }
    public decimal ShippedQty { get => _shippedQty; set { _shippedQty = value; NotifyPropertyChanged(); } }

    public string VariantSku { get => _variantSku; set { _variantSku = value; NotifyPropertyChanged(); } }
    public string VariantName { get => _variantName; set { _variantName = value; NotifyPropertyChanged(); } }
    public string Size1 { get => _size1; set { _size1 = value; NotifyPropertyChanged(); } }
    public string Size2 { get => _size2; set { _size2 = value; NotifyPropertyChanged(); } }
    public string Color { get => _color; set { _color = value; NotifyPropertyChanged(); } }

    public long? RtProductId { get => _rtProductId; set { _rtProductId = value; NotifyPropertyChanged(); } }

    #region Private Data

    private long _id;
    private long _webStoreProviderId;
    private long _api2CartCredId;

    private long? _a2cOrderId;
    private string _webOrderProductId;
    private string _webProductId;
    private long? _a2cProductId;
    private string _webVariantId;
    private long? _a2cVariantId;
    private decimal _unitPrice;
    private decimal _quantity;
    private decimal _discountAmount;
    private decimal _totalprice;
    private decimal _tax_Percent;
    private decimal _tax_amount;
    private decimal _shippedQty;

    private string _variantSku;
    private string _variantName;
    private string _size1;
    private string _size2;
    private string _color;
    private long? _rtProductId;

    #endregion Private Data
}
