/*
 * Holds one product's stock record for one inventory group as a set of view-model properties,
 * along with its prices, quantities and reorder limits. Five constructors fill it from different
 * sources: a product with a group, another instance of this class, a stored InvStoreQty entity,
 * and two flattened view rows. The product and copy constructors mark the instance as new, and the
 * other three mark it as existing. Every settable property stores its value in a backing field and
 * then passes its own name to NotifyPropertyChanged. The extended cost, the prices and the margin
 * are computed on each read from the stored prices and a decimal form of the quantity.
 */
using System;
using RT2_5.Models;

namespace EntityServices.ViewModels {
    /// <summary>
    /// The first two constructors build a record that has no Id of its own. The last three copy an
    /// existing row, including its Id.
    /// </summary>
    public class InvStoreQtyBaseViewModel:BaseViewModel {
        /// <summary>
        /// Only the two view-row constructors ever set this flag. The other constructors leave it
        /// false, so StoreQuantity_Decimal falls back to the integer StoreQuantity for them.
        /// </summary>
        bool _isUOM = false;
        long _id;
        string _sku;
        int _storeQuantity;
        string _description;
        bool _useStorePrice;
        int _onOrderQty;
        int _min;
        int _max;
        DateTime? _lastSold;
        DateTime? _lastRcvd;
        long _invGroupId;
        string _invGroupName;
        DateTime _modifyDate;
        decimal _storePrice;
        string _department;
        string _brand;
        string _category;
        decimal _catalogPrice;
        decimal _msrp;
        decimal _lastCost;
        decimal _lastPrice;
        decimal _initialPrice;
        string _color;
        string _size2;
        string _size2Description;
        string _size1Description;
        string _size1;
        string _skuExtended;
        long _productId;
        bool _isOrderable;
        /// <summary>
        /// This field is exposed through the Defective property. Every record constructor fills it
        /// from the source's DeffectiveQuantity member.
        /// </summary>
        int _defectiveQty;
        int _inboundTransitQty;
        int _outboundTransitQty;
        int _allocatedTransferQty;
        int _allocatedSalesOrderQty;
        int _allocatedLayawayQty;
        int _allocatedWebOrderQty;
        /// <summary>
        /// These fields are nullable, yet every constructor assigns them a number. The first two
        /// constructors use 0, and the rest use the fill-to formula.
        /// </summary>
        int? _fillToMinQty;
        int? _fillToMaxQty;
        decimal _averageCost;
        decimal _wholesalePrice;
        decimal _minAdvertisedPrice;
        string _primaryVendor;
        /// <summary>
        /// Unlike the integer _storeQuantity, this quantity is a decimal, so it can hold fractional
        /// unit-of-measure amounts such as 1.5.
        /// </summary>
        decimal _uomStoreQty;

        /// <summary>
        /// Builds a new, unsaved record from catalog data. The group comes from the arguments, the
        /// store-level counts start at zero, and Min and Max come from the product's defaults.
        /// </summary>
        public InvStoreQtyBaseViewModel(Product product,long invGroupId,string invGroupName) {
            IsNew = true;
            ProductId = product.Id;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Size1Description = product.Size1Description;
            Size2Description = product.Size2Description;
            Color = product.Color;
            // Department, Category and Brand are navigation objects that are dereferenced
            // directly. If any of them is null on the product, this constructor throws a
            // NullReferenceException.
            Department = product.Department.Description;
            Category = product.Category.Description;
            Brand = product.Brand.DisplayName;
            // A new record starts with no stock and nothing on order. StorePrice is 0, and
            // UseStorePrice is false, so nothing takes over from the catalog price.
            StoreQuantity = 0;
            OnOrderQty = 0;
            InvGroupId = invGroupId;
            InvGroupName = invGroupName;
            StorePrice = 0;
            CatalogPrice = product.Price;
            Msrp = product.Msrp;
            InitialPrice = product.InitialPrice;
            LastCost = product.LastCost;
            LastPrice = product.LastPrice;
            // These are set directly to 0 rather than computed from Min and Max. A new record
            // therefore shows no fill-to quantity even when the product's default Min is above
            // zero.
            FillToMinQty = 0;
            FillToMaxQty = 0;
            UseStorePrice = false;
            CatalogPrice = product.Price;
            // The reorder limits come from the product's DefaultMin and DefaultMax, not from any
            // store record.
            Min = product.DefaultMin;
            Max = product.DefaultMax;
            AverageCost = product.AverageCost;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            WholesalePrice = product.WholesalePrice;
        }

        /// <summary>
        /// Makes a new, unsaved record based on another view model. It keeps the product details,
        /// group and prices, and clears everything that belongs to the store's own stock.
        /// </summary>
        public InvStoreQtyBaseViewModel(InvStoreQtyBaseViewModel invStoreQtyVm) {
            IsNew = true;
            // Id is not copied, so it stays 0, and ModifyDate stays at DateTime's default value.
            // Both must be given later if the copy is stored.
            ProductId = invStoreQtyVm.ProductId;
            Sku = invStoreQtyVm.Sku;
            SkuExtended = invStoreQtyVm.SkuExtended;
            Description = invStoreQtyVm.Description;
            Size1 = invStoreQtyVm.Size1;
            Size2 = invStoreQtyVm.Size2;
            Size1Description = invStoreQtyVm.Size1Description;
            Size2Description = invStoreQtyVm.Size2Description;
            Color = invStoreQtyVm.Color;
            Department = invStoreQtyVm.Department;
            Category = invStoreQtyVm.Category;
            Brand = invStoreQtyVm.Brand;
            // The source's quantities are not carried over: stock and on-order start at 0. The
            // transit, allocated and defective counts stay at their default of 0.
            StoreQuantity = 0;
            OnOrderQty = 0;
            InvGroupId = invStoreQtyVm.InvGroupId;
            InvGroupName = invStoreQtyVm.InvGroupName;
            // StorePrice is copied from the source, but UseStorePrice is forced to false a few
            // lines below. The copied price is therefore kept without being marked as in use.
            StorePrice = invStoreQtyVm.StorePrice;
            CatalogPrice = invStoreQtyVm.CatalogPrice;
            Msrp = invStoreQtyVm.Msrp;
            InitialPrice = invStoreQtyVm.InitialPrice;
            LastCost = invStoreQtyVm.LastCost;
            LastPrice = invStoreQtyVm.LastPrice;
            FillToMinQty = 0;
            FillToMaxQty = 0;
            UseStorePrice = false;
            // Unlike the Product constructor, the reorder limits here are reset to 0 instead of
            // coming from product defaults.
            Min = 0;
            Max = 0;
            AverageCost = invStoreQtyVm.AverageCost;
            MinAdvertisedPrice = invStoreQtyVm.MinAdvertisedPrice;
            WholesalePrice = invStoreQtyVm.WholesalePrice;
        }
        /// <summary>
        /// Wraps a stored entity, so IsNew is false and Id is kept. The entity's Product, its
        /// Department, Category and Brand, and its InvGroup are all dereferenced. Each of them must
        /// be loaded and non-null, or this constructor throws a NullReferenceException.
        /// </summary>
        public InvStoreQtyBaseViewModel(InvStoreQty invStoreQty) {
            IsNew = false;
            this.Id = invStoreQty.Id;
            this.ProductId = invStoreQty.ProductId;
            this.Sku = invStoreQty.Product.Sku;
            this.SkuExtended = invStoreQty.Product.SkuExtended;
            this.Description = invStoreQty.Product.Description;
            this.Size1Description = invStoreQty.Product.Size1Description;
            this.Size1 = invStoreQty.Product.Size1;
            this.Size2Description = invStoreQty.Product.Size2Description;
            this.Size2 = invStoreQty.Product.Size2;
            this.Color = invStoreQty.Product.Color;
            this.Department = invStoreQty.Product.Department.Description;
            this.Category = invStoreQty.Product.Category.Description;
            this.Brand = invStoreQty.Product.Brand.DisplayName;
            this.StoreQuantity = invStoreQty.StoreQuantity;
            this.Defective = invStoreQty.DeffectiveQuantity;
            this.UseStorePrice = invStoreQty.UseStorePrice;
            this.OnOrderQty = invStoreQty.OnOrderQty;
            this.Min = invStoreQty.Min;
            this.Max = invStoreQty.Max;
            this.InvGroupId = invStoreQty.InvGroupId;
            // The group name is read from the related InvGroup's DisplayName, not from a column on
            // this row.
            this.InvGroupName = invStoreQty.InvGroup.DisplayName;
            this.ModifyDate = invStoreQty.ModifyDate;
            this.StorePrice = invStoreQty.StorePrice;
            this.CatalogPrice = invStoreQty.Product.Price;
            this.Msrp = invStoreQty.Product.Msrp;
            this.InitialPrice = invStoreQty.Product.InitialPrice;
            this.LastCost = invStoreQty.Product.LastCost;
            this.LastPrice = invStoreQty.Product.LastPrice;
            this.LastSold = invStoreQty.LastSold;
            this.LastRcvd = invStoreQty.LastRcvd;
            this.IsOrderable = invStoreQty.IsOrderable;
            this.InboundTransitQty = invStoreQty.InboundTransitQty;
            this.OutboundTransitQty = invStoreQty.OutboundTransitQty;
            this.AllocatedLayawayQty = invStoreQty.AllocatedLayawayQty;
            this.AllocatedSalesOrderQty = invStoreQty.AllocatedSalesOrderQty;
            this.AllocatedTransferQty = invStoreQty.AllocatedTransferQty;
            this.AllocatedWebOrderQty = invStoreQty.AllocatedWebOrderQty;
            // Min and Max must be assigned before these two lines, because the first test reads
            // this.Min and this.Max. The result is 0 when the limit is 0 or less, or when stock
            // already exceeds it. Otherwise it is the limit minus the stock. For example, with Min
            // 10, stock 4 gives 6, stock 12 gives 0, and stock -3 gives 13.
            this.FillToMinQty = this.Min <= 0 ? 0 : invStoreQty.Min < invStoreQty.StoreQuantity ? 0 : invStoreQty.Min - invStoreQty.StoreQuantity;
            this.FillToMaxQty = this.Max <= 0 ? 0 : invStoreQty.Max < invStoreQty.StoreQuantity ? 0 : invStoreQty.Max - invStoreQty.StoreQuantity;
            this.UseStorePrice = invStoreQty.UseStorePrice;
            this.CatalogPrice = invStoreQty.Product.Price;
            this.AverageCost = invStoreQty.Product.AverageCost;
            this.MinAdvertisedPrice = invStoreQty.Product.MinAdvertisedPrice;
            this.WholesalePrice = invStoreQty.Product.WholesalePrice;
        }
        /// <summary>
        /// Fills the record from a flattened view row, so it needs no navigation objects. It is the
        /// first of two constructors that also set IsUOM and UOMStoreQty. This source does not set
        /// Category, Brand, LastSold or LastRcvd, so they keep their default values.
        /// </summary>
        public InvStoreQtyBaseViewModel(viewInvStoreQty viewInvStoreQty) {
            IsNew = false;
            this.Id = viewInvStoreQty.Id;
            this.ProductId = viewInvStoreQty.ProductId;
            this.Sku = viewInvStoreQty.Sku;
            this.SkuExtended = viewInvStoreQty.SkuExtended;
            this.Description = viewInvStoreQty.Description;
            this.Size1Description = viewInvStoreQty.Size1Description;
            this.Size1 =viewInvStoreQty.Size1;
            this.Size2Description = viewInvStoreQty.Size2Description;
            this.Size2 = viewInvStoreQty.Size2;
            this.Color = viewInvStoreQty.Color;
            this.Department = viewInvStoreQty.Department;
            this.StoreQuantity = viewInvStoreQty.StoreQuantity;
            // UOMStoreQty is set alongside the integer StoreQuantity. When IsUOM is true, the
            // extended values and the margin use this decimal quantity instead.
            this.UOMStoreQty = viewInvStoreQty.UOMStoreQty;
            this.IsUOM = viewInvStoreQty.IsUOM;
            this.Defective = viewInvStoreQty.DeffectiveQuantity;
            this.OnOrderQty = viewInvStoreQty.OnOrderQty;
            this.Min = viewInvStoreQty.Min;
            this.Max = viewInvStoreQty.Max;
            this.InvGroupId = viewInvStoreQty.InvGroupId;
            this.InvGroupName = viewInvStoreQty.InvGroupName;
            this.ModifyDate = viewInvStoreQty.ModifyDate;
            this.StorePrice = viewInvStoreQty.StorePrice;
            this.IsOrderable = viewInvStoreQty.IsOrderable;
            this.InboundTransitQty = viewInvStoreQty.InboundTransitQty;
            this.OutboundTransitQty = viewInvStoreQty.OutboundTransitQty;
            this.AllocatedLayawayQty = viewInvStoreQty.AllocatedLayawayQty;
            this.AllocatedSalesOrderQty = viewInvStoreQty.AllocatedSalesOrderQty;
            this.AllocatedTransferQty = viewInvStoreQty.AllocatedTransferQty;
            this.AllocatedWebOrderQty = viewInvStoreQty.AllocatedWebOrderQty;
            // This uses the same fill-to rule as the entity constructor. With Max 20 and
            // StoreQuantity 20, the second test is false, so FillToMaxQty is 20 - 20 = 0.
            this.FillToMinQty = this.Min <= 0 ? 0 : viewInvStoreQty.Min < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Min - viewInvStoreQty.StoreQuantity;
            this.FillToMaxQty = this.Max <= 0 ? 0 : viewInvStoreQty.Max < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Max - viewInvStoreQty.StoreQuantity;
            this.UseStorePrice = viewInvStoreQty.UseStorePrice;
            this.CatalogPrice = viewInvStoreQty.CatalogPrice;
            this.AverageCost = viewInvStoreQty.AverageCost;
            this.MinAdvertisedPrice = viewInvStoreQty.MinAdvertisedPrice;
            this.WholesalePrice = viewInvStoreQty.WholesalePrice;
            this.PrimaryVendor = viewInvStoreQty.PrimaryVendor;

        }
        /// <summary>
        /// Builds the record from a stock-level view row. That source supplies no transit,
        /// allocation or modify-date data, so fixed values are used for them here.
        /// </summary>
        public InvStoreQtyBaseViewModel(viewInventoryStockLevel viewInvStoreQty) {
            IsNew = false;
            this.Id = viewInvStoreQty.Id;
            this.ProductId = viewInvStoreQty.ProductId;
            this.Sku = viewInvStoreQty.Sku;
            this.SkuExtended = viewInvStoreQty.SkuExtended;
            this.Description = viewInvStoreQty.Description;
            this.Size1Description = viewInvStoreQty.Size1Description;
            this.Size1 = viewInvStoreQty.Size1;
            this.Size2Description = viewInvStoreQty.Size2Description;
            this.Size2 = viewInvStoreQty.Size2;
            this.Color = viewInvStoreQty.Color;
            this.Department = viewInvStoreQty.Department;
            this.Category = viewInvStoreQty.Category;
            this.StoreQuantity = viewInvStoreQty.StoreQuantity;
            this.Defective = viewInvStoreQty.DeffectiveQuantity;
            this.OnOrderQty = viewInvStoreQty.OnOrderQty;
            this.Min = viewInvStoreQty.Min;
            this.Max = viewInvStoreQty.Max;
            // The source member is spelled InvGroupid, so this line reads that member as it is.
            this.InvGroupId = viewInvStoreQty.InvGroupid;
            this.InvGroupName = viewInvStoreQty.InvGroupName;
            // ModifyDate is the local time when this object is built, not a stored timestamp. Two
            // reads of the same row will therefore show different dates.
            this.ModifyDate = DateTime.Now;
            this.StorePrice = viewInvStoreQty.StorePrice;
            // Every record from this source is marked orderable. All transit and allocated
            // quantities start at 0, whatever the underlying stock row holds.
            this.IsOrderable = true;
            this.InboundTransitQty = 0;
            this.OutboundTransitQty = 0;
            this.AllocatedLayawayQty = 0;
            this.AllocatedSalesOrderQty = 0;
            this.AllocatedTransferQty = 0;
            this.AllocatedWebOrderQty = 0;
            // This repeats the fill-to formula. For example, with Min 0 and StoreQuantity -5, the
            // first test gives 0, even though stock is below zero.
            this.FillToMinQty = this.Min <= 0 ? 0 : viewInvStoreQty.Min < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Min - viewInvStoreQty.StoreQuantity;
            this.FillToMaxQty = this.Max <= 0 ? 0 : viewInvStoreQty.Max < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Max - viewInvStoreQty.StoreQuantity;
            this.UseStorePrice = viewInvStoreQty.UseStorePrice;
            this.CatalogPrice = viewInvStoreQty.CatalogPrice;
            this.AverageCost = viewInvStoreQty.AverageCost;
            this.MinAdvertisedPrice = viewInvStoreQty.MinAdvertisedPrice;
            this.WholesalePrice = viewInvStoreQty.WholesalePrice;
            this.PrimaryVendor = viewInvStoreQty.PrimaryVendor;
            this.LastSold = viewInvStoreQty.LastSold;
            this.LastRcvd = viewInvStoreQty.LastRcvd;
            this.IsUOM = viewInvStoreQty.IsUOM;
            this.UOMStoreQty = viewInvStoreQty.UOMStoreQty;
        }
        /// <summary>
        /// Only a constructor can set this flag. It is true for the Product and copy constructors
        /// and false for the three record constructors.
        /// </summary>
        public Boolean IsNew { get; private set; }
        /// <summary>
        /// Each setter below stores the value and then calls NotifyPropertyChanged with a string
        /// literal of the property's name. If a property is renamed, its string must be changed to
        /// match. A setter notifies its own name even when the value has not changed.
        /// </summary>
        public long Id {
            set {
                _id = value;
                NotifyPropertyChanged("Id");
            }
            get {
                return _id;
            }
        }
        public String Sku {
            set {
                _sku = value;
                NotifyPropertyChanged("Sku");
            }
            get {
                return _sku;
            }
        }
        public String SkuExtended {
            set {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
            get {
                return _skuExtended;
            }
        }
        public String Description {
            set {
                _description = value;
                NotifyPropertyChanged("Description");
            }
            get {
                return _description;
            }
        }
        public String Size1Description {
            set {
                _size1Description = value;
                NotifyPropertyChanged("Size1Description");
            }
            get {
                return _size1Description;
            }
        }
        public String Size1 {
            set {
                _size1 = value;
                NotifyPropertyChanged("Size1");
            }
            get {
                return _size1;
            }
        }
        public String Size2Description {
            set {
                _size2Description = value;
                NotifyPropertyChanged("Size2Description");
            }
            get {
                return _size2Description;
            }
        }
        public String Size2 {
            set {
                _size2 = value;
                NotifyPropertyChanged("Size2");
            }
            get {
                return _size2;
            }
        }
        public String Color {
            set {
                _color = value;
                NotifyPropertyChanged("Color");
            }
            get {
                return _color;
            }
        }
        public String Department 
        {
            set {
                _department = value;
                NotifyPropertyChanged("Department");
            }
            get {
                return _department;
            }
        }
        public String Category {
            set {
                _category = value;
                NotifyPropertyChanged("Category");
            }
            get {
                return _category;
            }
        }
        public String Brand {
            set {
                _brand = value;
                NotifyPropertyChanged("Brand");
            }
            get {
                return _brand;
            }
        }
        /// <summary>
        /// This is the on-hand count used by the fill-to formulas in the constructors. Setting it
        /// later does not recompute FillToMinQty or FillToMaxQty. It feeds StoreQuantity_Decimal
        /// only when IsUOM is false.
        /// </summary>
        public int StoreQuantity {
            set {
                _storeQuantity = value;
                NotifyPropertyChanged("StoreQuantity");
            }
            get {
                return _storeQuantity;
            }
        }
        /// <summary>
        /// The property name Defective differs from its field _defectiveQty, so the string passed
        /// to NotifyPropertyChanged follows the property name.
        /// </summary>
        public int Defective {
            set {
                _defectiveQty = value;
                NotifyPropertyChanged("Defective");
            }
            get {
                return _defectiveQty;
            }
        }
        public Boolean UseStorePrice {
            set {
                _useStorePrice = value;
                NotifyPropertyChanged("UseStorePrice");
            }
            get {
                return _useStorePrice;
            }
        }
        public int OnOrderQty {
            set {
                _onOrderQty = value;
                NotifyPropertyChanged("OnOrderQty");
            }
            get {
                return _onOrderQty;
            }
        }
        /// <summary>
        /// Changing Min after construction does not update FillToMinQty, which was worked out once
        /// in the constructor. The same applies to Max and FillToMaxQty.
        /// </summary>
        public int Min {
            set {
                _min = value;
                NotifyPropertyChanged("Min");
            }
            get {
                return _min;
            }
        }
        public int Max {
            set {
                _max = value;
                NotifyPropertyChanged("Max");
            }
            get {
                return _max;
            }
        }
        public decimal AverageCost {
            set {
                _averageCost = value;
                NotifyPropertyChanged("AverageCost");
            }
            get {
                return _averageCost;
            }
        }
        public DateTime? LastSold {
            set {
                _lastSold = value;
                NotifyPropertyChanged("LastSold");
            }
            get {
                return _lastSold;
            }
        }
        public DateTime? LastRcvd {
            set {
                _lastRcvd = value;
                NotifyPropertyChanged("LastRcvd");
            }
            get {
                return _lastRcvd;
            }
        }
        public long InvGroupId {
            set {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
            get {
                return _invGroupId;
            }
        }
        public string InvGroupName {
            set {
                _invGroupName = value;
                NotifyPropertyChanged("InvGroupName");
            }
            get {
                return _invGroupName;
            }
        }
        /// <summary>
        /// For the stock-level view constructor this holds construction time rather than a stored
        /// value. The copy constructor leaves it at DateTime's default.
        /// </summary>
        public DateTime ModifyDate {
            set {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
            get {
                return _modifyDate;
            }
        }
        /// <summary>
        /// StorePrice is kept separate from CatalogPrice. ExtStorePrice multiplies it by the
        /// quantity whatever the value of UseStorePrice.
        /// </summary>
        public decimal StorePrice {
            set {
                _storePrice = value;
                NotifyPropertyChanged("StorePrice");
            }
            get {
                return _storePrice;
            }
        }
        public decimal CatalogPrice {
            set {
                _catalogPrice = value;
                NotifyPropertyChanged("CatalogPrice");
            }
            get {
                return _catalogPrice;
            }
        }
        public decimal Msrp {
            set {
                _msrp = value;
                NotifyPropertyChanged("Msrp");
            }
            get {
                return _msrp;
            }
        }
        public decimal InitialPrice {
            set {
                _initialPrice = value;
                NotifyPropertyChanged("InitialPrice");
            }
            get {
                return _initialPrice;
            }
        }
        public decimal LastCost {
            set {
                _lastCost = value;
                NotifyPropertyChanged("LastCost");
            }
            get {
                return _lastCost;
            }
        }
        public decimal LastPrice {
            set {
                _lastPrice = value;
                NotifyPropertyChanged("LastPrice");
            }
            get {
                return _lastPrice;
            }
        }
        public decimal MinAdvertisedPrice {
            set {
                _minAdvertisedPrice = value;
                NotifyPropertyChanged("MinAdvertisedPrice");
            }
            get {
                return _minAdvertisedPrice;
            }
        }
        public decimal WholesalePrice {
            set {
                _wholesalePrice = value;
                NotifyPropertyChanged("WholesalePrice");
            }
            get {
                return _wholesalePrice;
            }
        }
        public long ProductId {
            set {
                _productId = value;
                NotifyPropertyChanged("ProductId");
            }
            get{
                return _productId;
            }
        }
        public Boolean IsOrderable {
            set {
                _isOrderable = value;
                NotifyPropertyChanged("IsOrderable");
            }
            get {
                return _isOrderable;
            }
        }
        public int InboundTransitQty {
            set {
                _inboundTransitQty = value;
                NotifyPropertyChanged("InboundTransitQty");
            }
            get {
                return _inboundTransitQty;
            }
        }
        public int OutboundTransitQty {
            set {
                _outboundTransitQty = value;
                NotifyPropertyChanged("OutboundTransitQty");
            }
            get {
                return _outboundTransitQty;
            }
        }
        public int AllocatedTransferQty {
            set {
                _allocatedTransferQty = value;
                NotifyPropertyChanged("AllocatedTransferQty");
            }
            get {
                return _allocatedTransferQty;
            }
        }
        public int AllocatedSalesOrderQty {
            set {
                _allocatedSalesOrderQty = value;
                NotifyPropertyChanged("AllocatedSalesOrderQty");
            }
            get {
                return _allocatedSalesOrderQty;
            }
        }
        public int AllocatedLayawayQty {
            set {
                _allocatedLayawayQty = value;
                NotifyPropertyChanged("AllocatedLayawayQty");
            }
            get {
                return _allocatedLayawayQty;
            }
        }
        public int AllocatedWebOrderQty {
            set {
                _allocatedWebOrderQty = value;
                NotifyPropertyChanged("AllocatedWebOrderQty");
            }
            get {
                return _allocatedWebOrderQty;
            }
        }
        /// <summary>
        /// No setter in this class recalculates this value. Code that changes Min or StoreQuantity
        /// has to set it again if it should stay consistent.
        /// </summary>
        public int? FillToMinQty {
            set {
                _fillToMinQty = value;
                NotifyPropertyChanged("FillToMinQty");
            }
            get {
                return _fillToMinQty;
            }
        }
        public int? FillToMaxQty {
            set {
                _fillToMaxQty = value;
                NotifyPropertyChanged("FillToMaxQty");
            }
            get {
                return _fillToMaxQty;
            }
        }
        public string PrimaryVendor {
            get => _primaryVendor;
            set {
                _primaryVendor = value;
                NotifyPropertyChanged("PrimaryVendor");
            }
        }
        /// <summary>
        /// This switch decides which quantity the computed values use: UOMStoreQty when true,
        /// StoreQuantity otherwise.
        /// </summary>
        public bool IsUOM {
            get => _isUOM;
            set {
                _isUOM = value;
                NotifyPropertyChanged("IsUOM");
            }
        }
        /// <summary>
        /// When this changes, only its own name is passed to NotifyPropertyChanged. The derived Ext
        /// values and MarginAmount are not named by any setter.
        /// </summary>
        public decimal UOMStoreQty {
            get => _uomStoreQty;
            set {
                _uomStoreQty = value;
                NotifyPropertyChanged("UOMStoreQty");
            }
        }
        /// <summary>
        /// This is recomputed on each read. For example, AverageCost 2.50 with StoreQuantity 4
        /// gives 10.00. With IsUOM true and UOMStoreQty 1.5, it gives 3.75.
        /// </summary>
        public decimal ExtAverageCost => AverageCost * StoreQuantity_Decimal;

        /// <summary>
        /// This uses CatalogPrice, not StorePrice. The margin below is therefore based on catalog
        /// pricing even when UseStorePrice is true.
        /// </summary>
        public decimal ExtCatalogPrice => CatalogPrice * StoreQuantity_Decimal;

        public decimal ExtStorePrice => StorePrice * StoreQuantity_Decimal;

        /// <summary>
        /// Extended catalog value minus extended average cost. For example, CatalogPrice 5,
        /// AverageCost 2.50 and quantity 4 give 20 - 10 = 10. A zero quantity gives a margin of 0.
        /// </summary>
        public decimal MarginAmount => ExtCatalogPrice - ExtAverageCost;

        /// <summary>
        /// This is the single quantity source for all the computed values. The integer
        /// StoreQuantity is cast to decimal unless IsUOM is set, so each derived value follows this
        /// choice.
        /// </summary>
        public decimal StoreQuantity_Decimal => this.IsUOM ? this.UOMStoreQty : (decimal)this.StoreQuantity;
    }
}
