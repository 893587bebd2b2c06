/*
 * Carries one product's catalog, pricing, cost, flag and vendor data as a bindable view model. It
 * can be built from the product entity, from one of many query views, from an AR-payment or
 * gift-card row, or from another instance. The constructors assign through the public properties,
 * so each value passes through NotifyPropertyChanged from BaseViewModel, and fields a given source
 * lacks keep their defaults. While copying, most constructors also record Orig_ baselines;
 * CatalogPriceChanged and VendorCostHasChanged compare the catalog price and vendor cost against
 * theirs. Constructors that snapshot OrigCalculatedPrice do so only after assigning the price
 * fields CalculatedPrice reads, since it picks VariableMinPrice or CatalogPrice by
 * IsVariablePrice. Quantity routes to a decimal or an integer store by IsUOM, and the margin
 * figures and SerialNumberDisplay are computed on each read.
 */
using RT2_5.Models;
using EntityServices.Utilities;
using System; using System.Collections.Generic;


namespace EntityServices.ViewModels
{
    /// <summary>
    /// A flat product record with no validation. Any field a constructor's source does not supply
    /// keeps its C# default (0, false or null). The exception is UomBaseQtyMultiplier, whose field
    /// starts at 1 and which only the Product constructor overwrites.
    /// </summary>
    public class ProductBaseViewModel : BaseViewModel
    {
        #region members

        private long _productId;
        private DateTime? _createDate;
        private string _sku, _skuExtended, _description;
        private string _brand, _description2, _description3, _description4;
        private string _udf1, _udf2, _udf3, _udf4, _udf5, _udf6;
        private string _size1, _size1Description;
        private string _size2, _size2Description;
        private string _department, _category, _subCategory;
        /// <summary>
        /// The hierarchy codes are nullable. Constructors for views without codes, such as the POS
        /// catalog, transfer, promo and lite sources, leave them null. The Product constructor
        /// takes SubCategoryCode from the subcategory's Id.
        /// </summary>
        private long? _departmentCode, _categoryCode, _subCategoryCode;
        private string _color;
        /// <summary>
        /// _price is the selling price the margin properties use. It usually starts equal to
        /// _catalogPrice, but the store-quantity constructor can seed it with a store price while
        /// _catalogPrice keeps the catalog value.
        /// </summary>
        private decimal _msrp, _price;
        /// <summary>
        /// Only the Product and copy constructors fill _initialPrice; every other source leaves it
        /// at 0.
        /// </summary>
        private decimal _initialPrice;
        private decimal _catalogPrice;
        /// <summary>
        /// No constructor assigns _taxRate, so TaxRate stays null until a caller sets it.
        /// </summary>
        private TaxRateViewModel _taxRate;
        private decimal _averageCost;
        private decimal _wholesalePrice;
        private decimal _minAdvertisedPrice;
        private long? _productStatusId;
        private decimal _lastCost;
        private string _notes;
        private string _internalNotes;
        private string _dimensions;
        private string _primaryImage;
        private bool _allowOnSalesOrder;
        /// <summary>
        /// Most query views expose these flags as nullable values, and GetValueOrDefault turns null
        /// into false, so a missing status reads as not allowed.
        /// </summary>
        private bool _allowOnNormPO, _allowOnSales, _allowOnSalesPo, _allowOnServiceOrder, _allowOnTransfer;
        private bool _allowPriceChange, _applyRestockingFee;
        private bool _isTaxable, _isNonReturnable, _isTobacco, _isFood, _isNonDiscount;
        private string _soldAs;
        private bool _nonCommission;
        private string _productStatusName;
        private long? _brandId;
        private bool _enforceSN, _isNonInventory;
        /// <summary>
        /// _margin is a value copied from the source, kept apart from MarginAmt, MarginPerc and
        /// MarkupPerc, which are recomputed from Price and AverageCost on every read.
        /// </summary>
        private decimal _margin;
        private decimal _spiffAmount;
        private long? _spiffEmployee;       
        private long? _primaryVendorId;
        private string _primaryVendor;
        private string _primaryVendorItemNum;
        private short _skuGenerationType;
        private decimal _preferredMargin;
        private int _defaultMax;
        private int _defaultMin;
        private bool _allowPriceLevels;
        private long _defaultReturnType;
        private bool _isWebFeatured;
        private bool _isWebItem;
        private bool _isWebPublished;
        private string _itemDimensions;
        private long? _labelLayoutId;
        private decimal? _lastPrice;
        /// <summary>
        /// The markup values are copied as stored by the source; nothing in this class derives them
        /// or keeps them in step with the prices.
        /// </summary>
        private decimal _markupCost, _markupCostMaintain, _markupCostPercent;
        private string _mfgPartNum;
        private bool _inactive;
        private bool _isFlashItem;
        private long _createdBy, _modifiedBy;
        private string _udf8, _udf7;
        private bool _supplementalTaxRequired;
        private int _minAgeRestriction;
        private bool _isAgeRestricted;
        private bool _ageValidated;
        private bool _isStyleItem;
        private bool _isLabor;
        private string _weightUnit;
        /// <summary>
        /// Baseline for CatalogPriceChanged. Constructors set it to the same value as _catalogPrice
        /// so a freshly built instance reports no change.
        /// </summary>
        private decimal _orig_CatalogPrice;
        private bool _isCaseProduct;
        private bool _useInactive;
        private bool _isVariablePrice;
        private decimal _variableMinPrice, _variableMaxPrice;
        private string _promoTag;
        /// <summary>
        /// No constructor fills _serialNumber; it is set later through SerialNumber and read by
        /// SerialNumberDisplay.
        /// </summary>
        private RT2_5.Models.SerialNumber _serialNumber;
        private bool _isUOM;
        /// <summary>
        /// Starts at 1 rather than 0, so an instance built from any source other than the Product
        /// entity carries a multiplier of 1.
        /// </summary>
        private decimal _uomBaseQtyMultiplier = 1M;
        /// <summary>
        /// Only one of these two backs Quantity at a time: _uomQty when IsUOM is true,
        /// _quantity_int otherwise. The other keeps whatever it last held.
        /// </summary>
        private int _quantity_int;
        private decimal _uomQty;
        private bool _enableSN;
        /// <summary>
        /// Initialized to false explicitly; the Product, copy, catalog, lookup, company-search and
        /// store-quantity constructors overwrite it from their source.
        /// </summary>
        private bool _useAltTax = false;
        private bool _enableSNPromptAddItem, _enableSNPromptComplete, _enableSNPromptTender;
        /// <summary>
        /// Baseline for AverageCost, set alongside it by the constructors that read an average
        /// cost; the defective, POS catalog, promo and quick-info sources differ in which baselines
        /// they fill.
        /// </summary>
        private decimal _orig_AverageCost;
        /// <summary>
        /// Baseline for WholesalePrice. The store-quantity constructor sets WholesalePrice to 0 and
        /// leaves this at its default of 0 as well.
        /// </summary>
        private decimal _origWholesalePrice;
        private long? _uomBaseProductId;
        private bool _returnRequiresManager;
        private long? _printerLayoutId;
        private bool _isArPayment;
        private long _productTypeId;
        private bool _isGiftCard;
        private decimal _vendorCost;
        /// <summary>
        /// Baseline that VendorCostHasChanged compares VendorCost against; it is only filled where
        /// a primary vendor cost is read.
        /// </summary>
        private decimal _orig_VendorCost;
        /// <summary>
        /// No constructor assigns _lastSold; it stays null unless a caller sets LastSold.
        /// </summary>
        private DateTime? _lastSold;
        private DateTime? _lastRcvd;
        /// <summary>
        /// Only the head-office list constructor fills these two short names.
        /// </summary>
        private string _deptShortName, _primaryVendorAbvName;
        #endregion
        /// <summary>
        /// Leaves every field at its default (UomBaseQtyMultiplier 1) and raises no notifications,
        /// for callers that fill properties afterwards.
        /// </summary>
        public ProductBaseViewModel()
        {
            
        }

        /// <summary>
        /// Builds the pseudo-product used for an AR payment. Only the id, department and category
        /// come from the view; prices and costs stay 0. Because CatalogPrice is 0 and
        /// IsVariablePrice is false, CalculatedPrice is 0, matching the never-assigned
        /// OrigCalculatedPrice.
        /// </summary>
        public ProductBaseViewModel(viewGetArPayment product)
        {
            ProductId = product.Id;
            Sku = "ARPAY";
            // SkuExtended mirrors the fixed Sku, so both read the same literal.
            SkuExtended = Sku;
            Department = product.DepartmentName;
            DepartmentCode = product.DepartmentCode;
            Category = product.CategoryName;
            CategoryCode = product.CategoryCode;
            Description = "AR Payment";
            // IsArPayment is the flag that marks this instance apart from ordinary products;
            // AllowOnSalesOrder is set false explicitly, though it would default to false anyway.
            IsArPayment = true;
            AllowOnSalesOrder = false;
            Notes = string.Empty;
        }

        /// <summary>
        /// Builds the pseudo-product for a gift card the same way as the AR-payment constructor,
        /// with fixed Sku and Description and only id, department and category from the view. Notes
        /// is left null here, and AllowOnSalesOrder keeps its default of false.
        /// </summary>
        public ProductBaseViewModel(viewGetGiftCard product)
        {
            ProductId = product.Id;
            Sku = "GIFTCARD";
            SkuExtended = Sku;
            Department = product.DepartmentName;
            DepartmentCode = product.DepartmentCode;
            Category = product.CategoryName;
            CategoryCode = product.CategoryCode;
            Description = "Gift Card";
            // IsGiftCard is set only by this constructor; the copy constructor does not carry it
            // over.
            IsGiftCard = true;
        }

        /// <summary>
        /// Maps the product entity together with its Department, Category, SubCategory, Brand and
        /// ProductStatus navigations. This is the only constructor that fills UomBaseProductId and
        /// UomBaseQtyMultiplier from the source.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.Product product)
        {
            ProductId = product.Id;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            CreateDate = product.CreateDate;
            // Department and Category are read with ?., so a missing one leaves the name and code
            // null instead of throwing.
            Department = product.Department?.Description;
            DepartmentCode = product.Department?.DepartmentCode;
            Category = product.Category?.Description;
            CategoryCode = product.Category?.CategoryCode;
            // SubCategory, Brand and ProductStatus are dereferenced directly, so the entity must
            // arrive with those navigations loaded and non-null, or a NullReferenceException is
            // thrown here.
            SubCategory = product.SubCategory.Description;
            SubCategoryCode = product.SubCategory.Id;
            Brand = product.Brand.DisplayName;
            BrandId = product.BrandId;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            UDF1 = product.UDF1;
            UDF2 = product.UDF2;
            UDF3 = product.UDF3;
            UDF4 = product.UDF4;
            UDF5 = product.UDF5;
            UDF6 = product.UDF6;
            UDF7 = product.UDF7;
            UDF8 = product.UDF8;
            IsNonDiscount = product.Nondiscount;
            // The five AllowOn flags come from the product's status record, not from the product
            // row; AllowOnSalesOrder is not among them and stays false.
            AllowOnTransfer = product.ProductStatus.AllowOnTransfer;
            AllowOnServiceOrder = product.ProductStatus.AllowOnServiceOrder;
            AllowOnSalesPo = product.ProductStatus.AllowOnSalesPo;
            AllowOnSales = product.ProductStatus.AllowOnSales;
            AllowOnNormPo = product.ProductStatus.AllowOnNormPo;
            // Price, CatalogPrice and Orig_CatalogPrice all start from product.Price, so
            // CatalogPriceChanged is false until CatalogPrice is edited.
            Price = product.Price;
            MSRP = product.Msrp;
            Price = product.Price;
            CatalogPrice = product.Price;
            Orig_CatalogPrice = product.Price;
            InitialPrice = product.InitialPrice;
            Margin = product.Margin;
            LastCost = product.LastCost;
            // PrimaryVendorCost is nullable; GetValueOrDefault turns null into 0. VendorCost is
            // assigned the same value again further down.
            VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            AverageCost = product.AverageCost;
            // Records the starting average cost beside the editable AverageCost.
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            // The wholesale baseline is taken from the same source value as WholesalePrice.
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;            
            Notes = product.Notes;
            InternalNotes = product.NotesInternal;
            PrimaryImage = product.PrimaryImageUrl;
            NonCommission = product.NonCommission;
            ProductStatusName = product.ProductStatusName;
            // ProductStatusId is copied as the nullable value the entity holds.
            ProductStatusId = product.ProductStatusId;
            AllowPriceChange = product.AllowPriceChange;
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.NonReturnable;
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            EnableSNPromptAddItem = product.EnableSNPromptAddItem;
            EnableSNPromptComplete = product.EnableSNPromptComplete;
            EnableSNPromptTender = product.EnableSNPromptTender;
            SpiffAmount = product.SpiffAmount;
            SkuGenerationType = product.SkuGenerationType;
            PreferredMargin = product.PreferredMargin;
            DefaultMin = product.DefaultMin;
            DefaultMax = product.DefaultMax;
            DefaultReturnType = product.DefaultReturnType;
            IsWebFeatured = product.IsWebFeatured;
            IsWebItem = product.IsWebItem;
            IsWebPublished = product.IsWebPublished;
            ItemDimensions = product.ItemDimensions;
            LabelLayoutId = product.LabelLayoutId;
            LastPrice = product.LastPrice;
            MarkupCost = product.MarkupCost;
            MarkupCostMaintain = product.MarkupCostMaintain;
            MarkupCostPercent = product.MarkupCostPercent;
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;
            IsFlashItem = product.IsFlashItem;
            CreatedBy = product.CreatedBy;
            ModifiedBy = product.ModifiedBy;
            SoldAs = product.SoldAs;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            Orig_VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            VendorCost = product.PrimaryVendorCost.GetValueOrDefault(); ;
            IsLabor = product.IsLabor;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct = product.IsCaseProduct;
            // IsVariablePrice and the variable bounds are assigned before the OrigCalculatedPrice
            // snapshot below, which depends on them.
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            // A null variable bound becomes 0 via GetValueOrDefault.
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            UomBaseProductId = product.UomBaseProductId;
            // Overwrites the field's initial 1 with the entity's multiplier.
            UomBaseQtyMultiplier = product.UomBaseQtyMultiplier;
            UseAltTaxRate = product.UseAltTaxRate;
            // Snapshots CalculatedPrice after all its inputs are set. Example: IsVariablePrice
            // true and VariableMinPrice 3.00 give 3.00 even if Price is 10.00; with
            // IsVariablePrice false the snapshot is 10.00.
            OrigCalculatedPrice = CalculatedPrice;
            // The inactive baseline is read from the entity, the same value just given to
            // Inactive.
            OrigInactiveStatus = product.Inactive;
            // OrigMSRP is a plain auto-property with no notification; MSRP is then assigned the
            // same value again.
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
            ReturnRequiresManager = product.ReturnRequiresManager;
            LabelLayoutId = product.LabelLayoutId;
            // ProductTypeId is taken from the entity's ProductType member.
            ProductTypeId = product.ProductType;
            ItemDimensions = product.ItemDimensions;
            LastRcvd = product.LastRcvd;
        }
               

        //copy constructor
        public ProductBaseViewModel(ProductBaseViewModel product)
        {
            // Copies another instance through its public properties. The Orig_ baselines here are
            // taken from the source's current values, not from its Orig_ values. Example: if the
            // source's CatalogPrice was edited from 10.00 to 12.00, the copy gets CatalogPrice
            // 12.00 and Orig_CatalogPrice 12.00, so CatalogPriceChanged is false on the copy.
            // Among other values, SerialNumber, TaxRate, the quantities, IsGiftCard, IsArPayment,
            // AllowPriceLevels and the UOM base fields are not copied and keep their defaults.
            ProductId = product.ProductId;
            CreateDate = product.CreateDate;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Price = product.Price;
            CatalogPrice = product.CatalogPrice;
            // Baseline reset to the source's current CatalogPrice, so a pending catalog-price edit
            // on the source does not count as a change on the copy.
            Orig_CatalogPrice = product.CatalogPrice;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            IsNonDiscount = product.IsNonDiscount;
            UDF1 = product.UDF1;
            UDF2 = product.UDF2;
            UDF3 = product.UDF3;
            UDF4 = product.UDF4;
            UDF5 = product.UDF5;
            UDF6 = product.UDF6;
            UDF7 = product.UDF7;
            UDF8 = product.UDF8;
            MSRP = product.MSRP;
            Price = product.Price;
            InitialPrice = product.InitialPrice;
            Margin = product.Margin;
            LastCost = product.LastCost;
            AverageCost = product.AverageCost;
            // Average cost, wholesale price and, further down, vendor cost and MSRP follow the
            // same rule: each baseline equals the source's current value.
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            Notes = product.Notes;
            InternalNotes = product.InternalNotes;
            PrimaryImage = product.PrimaryImage;
            NonCommission = product.NonCommission;
            ProductStatusName = product.ProductStatusName;
            ProductStatusId = product.ProductStatusId;            
            AllowOnSalesOrder = product.AllowOnSalesOrder;
            AllowOnTransfer = product.AllowOnTransfer;
            AllowOnServiceOrder = product.AllowOnServiceOrder;
            AllowOnSalesPo = product.AllowOnSalesPo;
            AllowOnSales = product.AllowOnSales;
            AllowOnNormPo = product.AllowOnNormPo;
            AllowPriceChange = product.AllowPriceChange;
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.IsNonReturnable;
            IsTobacco =  product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            SpiffAmount = product.SpiffAmount;
            SkuGenerationType = product.SkuGenerationType;
            PreferredMargin = product.PreferredMargin;
            DefaultMin = product.DefaultMin;
            DefaultMax = product.DefaultMax;
            DefaultReturnType = product.DefaultReturnType;
            IsWebFeatured = product.IsWebFeatured;
            IsWebItem = product.IsWebItem;
            IsWebPublished = product.IsWebPublished;            
            LabelLayoutId = product.LabelLayoutId;
            LastPrice = product.LastPrice;
            MarkupCost = product.MarkupCost;
            MarkupCostMaintain = product.MarkupCostMaintain;
            MarkupCostPercent = product.MarkupCostPercent;
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;
            IsFlashItem = product.IsFlashItem;
            CreatedBy = product.CreatedBy;
            ModifiedBy = product.ModifiedBy;
            SoldAs = product.SoldAs;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            VendorCost = product.VendorCost;           
            // With the baseline equal to VendorCost, VendorCostHasChanged starts false on the copy
            // whatever the source reported.
            Orig_VendorCost = product.VendorCost;
            IsLabor = product.IsLabor;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct = product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice;
            VariableMaxPrice = product.VariableMaxPrice;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            EnableSNPromptAddItem = product.EnableSNPromptAddItem;
            EnableSNPromptComplete = product.EnableSNPromptComplete;
            EnableSNPromptTender = product.EnableSNPromptTender;
            UseAltTaxRate = product.UseAltTaxRate;
            // CalculatedPrice is read from this new instance, whose IsVariablePrice,
            // VariableMinPrice and CatalogPrice are already copied above. The snapshot is
            // therefore the source's current calculated price, not its OrigCalculatedPrice.
            OrigCalculatedPrice = CalculatedPrice;
            // OrigInactiveStatus takes the source's current Inactive value, not the source's own
            // OrigInactiveStatus.
            OrigInactiveStatus = product.Inactive;
            OrigMSRP = product.MSRP;
            MSRP = product.MSRP;
            ReturnRequiresManager = product.ReturnRequiresManager;
            LabelLayoutId = product.LabelLayoutId;
            ProductTypeId = product.ProductTypeId;
            ItemDimensions = product.ItemDimensions;
            LastRcvd = product.LastRcvd;
        }
        /// <summary>
        /// Minimal mapping for the defective-product view: id, SKUs, catalog price, description,
        /// average cost and IsUOM. It records no OrigCalculatedPrice, OrigInactiveStatus or
        /// OrigMSRP, so those stay 0 or false.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewGetProductForDefective product)
        {
            ProductId = product.ProductId;            
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            // Price, CatalogPrice and its baseline all start from the view's catalog price.
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Description = product.Description;            
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            IsUOM = product.IsUOM;
        }
        /// <summary>
        /// Maps the full product catalog view, whose nullable columns are collapsed to defaults
        /// with GetValueOrDefault.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductCatalog product)
        {
            ProductId = product.Id;
            CreateDate = product.CreateDate;
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Department = product.DepartmentName;
            DepartmentCode = product.DepartmentCode;
            Category = product.CategoryName;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategoryName;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            Margin = product.Margin;
            // A null LastCost becomes 0.
            LastCost = product.LastCost.GetValueOrDefault();
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            Notes = product.Notes;
            InternalNotes = product.NotesInternal;
            PrimaryImage = product.PrimaryImageUrl;
            NonCommission = product.NonCommission;
            // Unlike the lookup constructor, a null status id becomes 0 here, so ProductStatusId
            // holds 0 rather than null for products without a status.
            ProductStatusId = product.ProductStatusId.GetValueOrDefault();
            ProductStatusName = product.ProductStatusName;
            // Null AllowOn flags become false.
            AllowOnSalesOrder = product.AllowOnSalesOrder.GetValueOrDefault();
            AllowOnTransfer = product.AllowOnTransfer.GetValueOrDefault();
            AllowOnServiceOrder = product.AllowOnServiceOrder.GetValueOrDefault();
            AllowOnSalesPo = product.AllowOnSalesPo.GetValueOrDefault();
            AllowOnSales = product.AllowOnSales.GetValueOrDefault();
            AllowOnNormPo = product.AllowOnNormPo.GetValueOrDefault();
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.NonReturnable;
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            SpiffAmount = product.SpiffAmount;
            SkuGenerationType = product.SkuGenerationType;
            PreferredMargin = product.PreferredMargin;
            DefaultMin = product.DefaultMin;
            DefaultMax = product.DefaultMax;
            DefaultReturnType = product.DefaultReturnType;
            IsWebFeatured = product.IsWebFeatured;
            IsWebItem = product.IsWebItem;
            IsWebPublished = product.IsWebPublished;            
            ItemDimensions = product.ItemDimensions;
            LabelLayoutId = product.LabelLayoutId;
            LastPrice = product.LastPrice;
            MarkupCost = product.MarkupCost;
            MarkupCostMaintain = product.MarkupCostMaintain;
            MarkupCostPercent = product.MarkupCostPercent;
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;
            IsFlashItem = product.IsFlashItem;
            CreatedBy = product.CreatedBy;
            ModifiedBy = product.ModifiedBy;
            SoldAs = product.SoldAs;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            IsLabor = product.IsLabor;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct = product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            IsNonDiscount = product.Nondiscount;
            UseAltTaxRate = product.UseAltTaxRate;
            OrigInactiveStatus = product.Inactive;
            // The snapshot comes after IsVariablePrice and VariableMinPrice are set, so a
            // variable-price product records its minimum price, and any other product records its
            // catalog price.
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
            ReturnRequiresManager = product.ReturnRequiresManager;
            LabelLayoutId = product.LabelLayoutId;
            // AllowPriceLevels is filled only by the catalog, lookup and lite constructors.
            AllowPriceLevels = product.AllowPriceLevels;
            Orig_VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
        }

        /// <summary>
        /// Maps the POS catalog view. No hierarchy codes, brand id, vendor id or ProductStatus data
        /// are available, so those stay null or default.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewPOSProductCatalog product)
        {
            ProductId = product.ProductId;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            // Price, CatalogPrice and Orig_CatalogPrice all take product.Price, so the edit
            // baseline matches the starting price.
            Price = product.Price;
            CatalogPrice = product.Price;
            Orig_CatalogPrice = product.Price;
            Department = product.Department;
            Category = product.Category;
            SubCategory = product.SubCategory;
            Brand = product.Brand;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            PrimaryVendor = product.PrimaryVendor;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;            
            IsNonInventory = product.IsNonInventory;                      
            ItemDimensions = product.ItemDimensions;
            LabelLayoutId = product.LabelLayoutId;
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;            
            IsUOM = product.IsUOM;                  
            OrigInactiveStatus = product.Inactive;
            // IsVariablePrice is never set by this constructor, so CalculatedPrice falls back to
            // CatalogPrice and the snapshot equals product.Price.
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
            LabelLayoutId = product.LabelLayoutId;
        }
        /// <summary>
        /// Maps the catalog lookup view field for field like the catalog constructor. CatagoryName
        /// and SubCatagoryName are the view's own member names.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductCatalogLookup product)
        {
            ProductId = product.Id;
            CreateDate = product.CreateDate;
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Department = product.DepartmentName;
            DepartmentCode = product.DepartmentCode;
            Category = product.CatagoryName;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCatagoryName;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            Margin = product.Margin;
            LastCost = product.LastCost.GetValueOrDefault();
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            Notes = product.Notes;
            InternalNotes = product.NotesInternal;
            PrimaryImage = product.PrimaryImageUrl;
            NonCommission = product.NonCommission;
            // The status id is copied as the nullable value it is, so a missing status stays null
            // here.
            ProductStatusId = product.ProductStatusId;
            ProductStatusName = product.ProductStatusName;
            AllowOnSalesOrder = product.AllowOnSalesOrder.GetValueOrDefault();
            AllowOnTransfer = product.AllowOnTransfer.GetValueOrDefault();
            AllowOnServiceOrder = product.AllowOnServiceOrder.GetValueOrDefault();
            AllowOnSalesPo = product.AllowOnSalesPo.GetValueOrDefault();
            AllowOnSales = product.AllowOnSales.GetValueOrDefault();
            AllowOnNormPo = product.AllowOnNormPo.GetValueOrDefault();
            AllowPriceChange = product.AllowPriceChange;
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.NonReturnable;
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            EnableSNPromptAddItem = product.EnableSNPromptAddItem;
            EnableSNPromptComplete = product.EnableSNPromptComplete;
            EnableSNPromptTender = product.EnableSNPromptTender;
            SpiffAmount = product.SpiffAmount;
            SkuGenerationType = product.SkuGenerationType;
            PreferredMargin = product.PreferredMargin;
            DefaultMin = product.DefaultMin;
            DefaultMax = product.DefaultMax;
            DefaultReturnType = product.DefaultReturnType;
            IsWebFeatured = product.IsWebFeatured;
            IsWebItem = product.IsWebItem;
            IsWebPublished = product.IsWebPublished;            
            ItemDimensions = product.ItemDimensions;
            LabelLayoutId = product.LabelLayoutId;
            LastPrice = product.LastPrice;
            MarkupCost = product.MarkupCost;
            MarkupCostMaintain = product.MarkupCostMaintain;
            MarkupCostPercent = product.MarkupCostPercent;
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;
            IsFlashItem = product.IsFlashItem;
            CreatedBy = product.CreatedBy;
            ModifiedBy = product.ModifiedBy;
            SoldAs = product.SoldAs;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            IsLabor = product.IsLabor;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct = product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            IsNonDiscount = product.Nondiscount;
            UseAltTaxRate = product.UseAltTaxRate;
            OrigInactiveStatus = product.Inactive;
            // Taken after IsVariablePrice and VariableMinPrice are assigned, like the other full
            // mappings.
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
            ReturnRequiresManager = product.ReturnRequiresManager;
            LabelLayoutId = product.LabelLayoutId;
            AllowPriceLevels = product.AllowPriceLevels;
        }

        /// <summary>
        /// Maps the transfer view. It has no codes, vendor data or cost baselines beyond average
        /// cost, and only the AllowOnTransfer flag among the permissions.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductsForTransfer product)
        {
            ProductId = product.Id;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Department = product.DepartmentName;            
            Category = product.CategoryName;            
            SubCategory = product.SubCategoryName;            
            Brand = product.Brand;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            Margin = product.Margin;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;            
            // A null AllowOnTransfer becomes false, which reads as not transferable.
            AllowOnTransfer = product.AllowOnTransfer.GetValueOrDefault();            
            EnforceSN = product.EnforceSN;            
            Inactive = product.Inactive;            
            IsUOM = product.IsUOM;                  
            OrigInactiveStatus = product.Inactive;
            // IsVariablePrice is left false, so the snapshot is the catalog price.
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
        }

        /// <summary>
        /// Maps the head-office product list. Size descriptions and VariableMaxPrice are not in
        /// this mapping and stay null or 0.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductListHO product)
        {
            ProductId = product.Id;
            CreateDate= product.CreateDate;
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;            
            Size2 = product.Size2;            
            Color = product.Color;
            Price = product.Price;
            CatalogPrice = product.Price;
            Orig_CatalogPrice = product.Price;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;            
            // VendorCost is assigned from the same nullable cost here and again beside its
            // baseline below, so both end equal and VendorCostHasChanged starts false.
            VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            Margin = product.Margin;
            LastCost = product.LastCost;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;            
            PrimaryImage = product.PrimaryImageUrl;            
            ProductStatusName = product.ProductStatusName;            
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.NonReturnable;            
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            EnableSNPromptAddItem = product.EnableSNPromptAddItem;
            EnableSNPromptComplete = product.EnableSNPromptComplete;
            EnableSNPromptTender = product.EnableSNPromptTender;            
            IsWebItem = product.IsWebItem;            
            MfgPartNum = product.MfgPartNum;
            Inactive = product.Inactive;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;            
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            // Only the minimum bound is mapped; it is the one CalculatedPrice uses for
            // variable-price items.
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            OrigInactiveStatus = product.Inactive;
            // Taken after IsVariablePrice and VariableMinPrice, so it reflects the variable
            // minimum where that applies.
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP = product.Msrp;
            LastRcvd = product.LastRcvd;
            Orig_VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            VendorCost = product.PrimaryVendorCost.GetValueOrDefault();
            // The only constructor that fills DeptShortName and PrimaryVendorAbvName.
            DeptShortName = product.DeptShortName;
            PrimaryVendorAbvName = product.PrimaryVendorAbvName;
        }

        /// <summary>
        /// Maps the lite product list. There are no department or category fields, and neither MSRP
        /// nor OrigMSRP is set, so both stay 0.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductListLite product)
        {
            ProductId = product.Id;           
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;            
            Brand = product.Brand;
            BrandId = product.BrandId;            
            Description = product.Description;                      
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;                        
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;            
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;            
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;            
            EnforceSN = product.EnforceSN;     
            IsWebFeatured = product.IsWebFeatured;
            IsWebItem = product.IsWebItem;
            IsWebPublished = product.IsWebPublished;            
            ItemDimensions = product.ItemDimensions;
            Inactive = product.Inactive;            
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            IsLabor = product.IsLabor;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct = product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            IsNonDiscount = product.Nondiscount;            
            OrigInactiveStatus = product.Inactive;
            // Taken after IsVariablePrice and VariableMinPrice are assigned.
            OrigCalculatedPrice = CalculatedPrice;
            AllowPriceLevels = product.AllowPriceLevels;           
        }

        /// <summary>
        /// Maps the promotion view: identity, hierarchy names, a price and average cost.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductsForPromo product)
        {
            ProductId = product.Id;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;            
            Size2 = product.Size2;            
            // Only Price is set; CatalogPrice and Orig_CatalogPrice stay 0.
            Price = product.Price;            
            Department = product.Department;            
            Category = product.Category;           
            SubCategory = product.SubCategory;            
            Brand = product.Brand;            
            Description = product.Description;
            AverageCost = product.AverageCost;
            Inactive = product.Inactive;
            OrigInactiveStatus = product.Inactive;
            // IsVariablePrice is left false, so CalculatedPrice returns CatalogPrice, which this
            // constructor never assigns. The snapshot is 0 whatever Price holds.
            OrigCalculatedPrice = CalculatedPrice;
        }
      
        /// <summary>
        /// Maps the minimal product view used for short listings.
        /// </summary>
        public ProductBaseViewModel(viewProductMinimal product)
        {
            ProductId= product.Id;
            Sku = product.Sku;
            SkuExtended =  product.SkuExtended;
            Description = product.Description;
            Size1 =  product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            IsNonInventory = product.IsNonInventory;
            IsWebItem = product.IsWebItem;
            Inactive = product.Inactive;
            IsUOM = product.IsUOM;
            // The variable bounds are copied, but IsVariablePrice is not, so CalculatedPrice and
            // its snapshot below use CatalogPrice.
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            OrigInactiveStatus = product.Inactive;
            // The snapshot equals the view's catalog price because IsVariablePrice is false.
            OrigCalculatedPrice = CalculatedPrice;
            PrimaryVendor = product.PrimaryVendor;
        }

        /// <summary>
        /// Maps the quick-info view: identity, sizes, catalog price, first UDF, average cost and
        /// image.
        /// </summary>
        public ProductBaseViewModel(viewProductQuickInfo product)
        {
            ProductId = product.ProductId;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;            
            Size2 = product.Size2;            
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Description = product.Description;
            UDF1 = product.Udf1;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            PrimaryImage = product.PrimaryImageUrl;
            Inactive = product.Inactive;
            IsUOM = product.IsUOM;
            OrigInactiveStatus = product.Inactive;
            // IsVariablePrice is not set, so the snapshot is the catalog price.
            OrigCalculatedPrice = CalculatedPrice;
        }

        /// <summary>
        /// Maps the price-change view, which carries the price, cost, wholesale and
        /// preferred-margin values with their baselines.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewProductPriceChange product)
        {
            ProductId = product.ProductId;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;           
            Size2 = product.Size2;           
            Color = product.Color;
            Price = product.CatalogPrice;
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            WholesalePrice = product.WholesalePrice;
            OrigWholeSalePrice = product.WholesalePrice;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            // PreferredMargin is copied as stored; nothing here compares it with the computed
            // MarginPerc.
            PreferredMargin = product.PreferredMargin;
            Inactive = product.Inactive;
            OrigInactiveStatus = product.Inactive;
            OrigCalculatedPrice = CalculatedPrice;
        }

        /// <summary>
        /// Maps the company-wide product search view, including tax, age and serial-number flags.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewCompanyProductSearch product)
        {
            ProductId = product.ProductId;            
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description= product.Size2Description;
            Color = product.Color;
            // The search view exposes a single price that seeds Price, CatalogPrice and its
            // baseline.
            Price = product.Price;
            CatalogPrice = product.Price;
            Orig_CatalogPrice = product.Price;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            IsNonReturnable = product.NonReturnable;
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            IsWebItem = product.IsWebItem;
            Inactive = product.Inactive;
            IsFlashItem = product.IsFlashItem;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            IsStyleItem = product.IsStyleItem;
            IsLabor = product.IsLabor;
            IsCaseProduct = product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            IsNonDiscount = product.Nondiscount;
            UseAltTaxRate = product.UseAltTaxRate;
            OrigInactiveStatus = product.Inactive;
            OrigCalculatedPrice = CalculatedPrice;
            OrigMSRP = product.Msrp;
            MSRP= product.Msrp;
            ReturnRequiresManager = product.ReturnRequiresManager;
        }


        #region UOM
        /// <summary>
        /// Maps the store-quantity detail view for a store. Some values are fixed rather than read:
        /// wholesale and advertised prices are 0, internal notes are empty, AllowOnNormPo and
        /// AllowPriceChange are true, and IsNonReturnable is false.
        /// </summary>
        public ProductBaseViewModel(RT2_5.Models.viewInvStoreQtyProductDetail product)
        {
            ProductId = product.Id;          
            CreateDate = product.CreateDate;
            Sku = product.Sku;            
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size1Description = product.Size1Description;
            Size2 = product.Size2;
            Size2Description = product.Size2Description;
            Color = product.Color;
            Department = product.Department;
            DepartmentCode = product.DepartmentCode;
            Category = product.Category;
            CategoryCode = product.CategoryCode;
            SubCategory = product.SubCategory;
            SubCategoryCode = product.SubCategoryCode;
            Brand = product.Brand;
            BrandId = product.BrandId;            
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            UDF1 = product.Udf1;
            UDF2 = product.Udf2;
            UDF3 = product.Udf3;
            UDF4 = product.Udf4;
            UDF5 = product.Udf5;
            UDF6 = product.Udf6;
            UDF7 = product.Udf7;
            UDF8 = product.Udf8;
            MSRP = product.Msrp;
            // CatalogPrice and its baseline always take the catalog value, even when the store
            // price is used as Price below.
            CatalogPrice = product.CatalogPrice;
            Orig_CatalogPrice = product.CatalogPrice;
            // Example: UseStorePrice true, StorePrice 9.99, CatalogPrice 12.00. Price becomes 9.99
            // while CatalogPrice stays 12.00, so CatalogPriceChanged is false and MarginAmt uses
            // 9.99. With UseStorePrice false, both read 12.00.
            Price = product.UseStorePrice ? product.StorePrice : product.CatalogPrice;
            Margin = product.Margin;
            LastCost = product.LastCost;
            IsNonDiscount = product.Nondiscount;
            IsFlashItem = product.IsFlashItem;
            AverageCost = product.AverageCost;
            Orig_AverageCost = product.AverageCost;            
            // OrigWholeSalePrice is not assigned and keeps its default 0, so it matches this 0.
            WholesalePrice = 0M;
            MinAdvertisedPrice = 0M;
            Notes = product.Notes;
            InternalNotes = string.Empty;
            PrimaryImage = product.PrimaryImageUrl;
            NonCommission = product.NonCommission;            
            ProductStatusId = product.ProductStatusId;            
            AllowOnSalesOrder = product.AllowOnSalesOrder.GetValueOrDefault();            
            AllowOnTransfer = product.AllowOnTransfer.GetValueOrDefault();
            AllowOnServiceOrder = product.AllowOnServiceOrder.GetValueOrDefault();
            AllowOnSalesPo = product.AllowOnSalesPO.GetValueOrDefault();
            AllowOnSales = product.AllowOnSales.GetValueOrDefault();
            // Set true regardless of the view, as is AllowPriceChange.
            AllowOnNormPo = true;
            AllowPriceChange = true;
            IsFood = product.IsFood;
            IsTaxable = product.IsTaxable;
            // Fixed to false rather than read from the view.
            IsNonReturnable = false;
            IsTobacco = product.IsTobacco;
            IsNonInventory = product.IsNonInventory;
            EnableSN = product.EnableSN;
            EnforceSN = product.EnforceSN;
            SpiffAmount = product.SpiffAmount;
            SupplementalTaxRequired = product.SupplementalTaxRequired;
            IsAgeRestricted = product.IsAgeRestricted;
            MinAgeRestriction = product.MinAgeRestriction;
            IsStyleItem = product.IsStyleItem;
            IsLabor = product.IsLabor;           
            PrimaryVendorId = product.PrimaryVendorId;
            PrimaryVendor = product.PrimaryVendor;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            WeightUnit = product.WeightUnit;
            PromoTag = product.PromoTag;
            IsCaseProduct= product.IsCaseProduct;
            IsVariablePrice = product.IsVariablePrice;
            IsUOM = product.IsUOM;
            VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            UseAltTaxRate = product.UseAltTaxRate;
            Inactive = product.Inactive;
            OrigInactiveStatus = product.Inactive;
            // Taken after IsVariablePrice and VariableMinPrice are assigned. It follows
            // CatalogPrice, not the store price, for fixed-price items.
            OrigCalculatedPrice = CalculatedPrice;
            ReturnRequiresManager = product.ReturnRequiresManager;
            LabelLayoutId= product.LabelLayoutId;
            ProductTypeId = product.ProductType;
            OrigMSRP = product.Msrp;
            LastRcvd = product.LastRcvd;
        }
        #endregion

        #region properties    
        /// <summary>
        /// The field-backed properties below store the value, then call NotifyPropertyChanged with
        /// the property's own name; they do not compare with the old value first.
        /// OrigCalculatedPrice, OrigMSRP and OrigInactiveStatus are auto-properties that notify
        /// nothing.
        /// </summary>
        public long ProductId { get { return _productId; } set { _productId = value; NotifyPropertyChanged("ProductId"); } }
        public DateTime? CreateDate { get => _createDate; set { _createDate = value; NotifyPropertyChanged("CreateDate"); } }              
        /// <summary>
        /// Compared with CatalogPrice by CatalogPriceChanged. Changing it moves the point from
        /// which an edit counts as a change.
        /// </summary>
        public decimal Orig_CatalogPrice { get { return _orig_CatalogPrice; } set { _orig_CatalogPrice = value; NotifyPropertyChanged("Orig_CatalogPrice"); } }                        
        public long? SpiffEmployee { get { return _spiffEmployee; }set { _spiffEmployee = value; NotifyPropertyChanged("SpiffEmployee"); } }                
        public string Sku { get { return _sku; } set { _sku = value; NotifyPropertyChanged("Sku"); } }        
        public string SkuExtended { get { return _skuExtended; } set { _skuExtended = value; NotifyPropertyChanged("SkuExtended"); } }        
        public string Brand { get { return _brand; } set { _brand = value; NotifyPropertyChanged("Brand"); } }        
        public string Description { get { return _description; } set { _description = value; NotifyPropertyChanged("Description"); } }        
        public string Description2 { get { return _description2; } set { _description2 = value; NotifyPropertyChanged("Description2"); } }        
        public string Description3 { get { return _description3; } set { _description3 = value; NotifyPropertyChanged("Description3"); } }        
        public string Description4 { get { return _description4; } set { _description4 = value; NotifyPropertyChanged("Description4"); } }        
        public string UDF1 { get { return _udf1; } set { _udf1 = value; NotifyPropertyChanged("UDF1"); } }        
        public string UDF2 { get { return _udf2; } set { _udf2 = value; NotifyPropertyChanged("UDF2"); } }        
        public string UDF3 { get { return _udf3; } set { _udf3 = value; NotifyPropertyChanged("UDF3"); } }        
        public string UDF4 { get { return _udf4; } set { _udf4 = value; NotifyPropertyChanged("UDF4"); } }        
        public string UDF5 { get { return _udf5; } set { _udf5 = value; NotifyPropertyChanged("UDF5"); } }        
        public string UDF6 { get { return _udf6; } set { _udf6 = value; NotifyPropertyChanged("UDF6"); } }
        public string UDF7 { get { return _udf7; } set { _udf7 = value; NotifyPropertyChanged("UDF7"); } }
        public string UDF8 { get { return _udf8; } set { _udf8 = value; NotifyPropertyChanged("UDF8"); } }
        public string Size1 { get { return _size1; } set { _size1 = value; NotifyPropertyChanged("Size1"); } }        
        public string Size1Description { get { return _size1Description; } set { _size1Description = value; NotifyPropertyChanged("Size1Description"); } }
        public string Size2 { get { return _size2; } set { _size2 = value; NotifyPropertyChanged("Size2"); } }        
        public string Size2Description { get { return _size2Description; } set { _size2Description = value; NotifyPropertyChanged("Size2Description"); } }        
        public string Department { get { return _department; } set { _department = value; NotifyPropertyChanged("Department"); } }        
        public string Category { get { return _category; } set { _category = value; NotifyPropertyChanged("Category"); } }        
        public string SubCategory { get { return _subCategory; } set { _subCategory = value; NotifyPropertyChanged("SubCategory"); } }        
        public string Color { get { return _color; } set { _color = value; NotifyPropertyChanged("Color"); } }        
        public decimal MSRP { get { return _msrp; } set { _msrp = value; NotifyPropertyChanged("MSRP"); } }        
        public decimal AverageCost { get { return _averageCost; } set { _averageCost = value; NotifyPropertyChanged("AverageCost"); } }       
        public decimal LastCost { get { return _lastCost; } set { _lastCost = value; NotifyPropertyChanged("LastCost"); } }        
        public decimal? LastPrice { get { return _lastPrice; } set { _lastPrice = value; NotifyPropertyChanged("LastPrice"); } }        
        public decimal WholesalePrice  { get { return _wholesalePrice; }  set { _wholesalePrice = value; NotifyPropertyChanged("WholesalePrice"); } }
        public long? PrimaryVendorId { get => _primaryVendorId; set { _primaryVendorId = value; NotifyPropertyChanged("PrimaryVendorId"); } }
        public decimal VendorCost { get => _vendorCost; set { _vendorCost = value; NotifyPropertyChanged("VendorCost"); } }       
        public decimal Orig_VendorCost { get => _orig_VendorCost; set { _orig_VendorCost = value; NotifyPropertyChanged("Orig_VendorCost"); } }
        /// <summary>
        /// Never set by a constructor here, so it is null unless a caller assigns it.
        /// </summary>
        public DateTime? LastSold { get => _lastSold; set { _lastSold = value; NotifyPropertyChanged("LastSold"); } }

        public decimal InitialPrice { get { return _initialPrice; } set { _initialPrice = value; NotifyPropertyChanged("InitialPrice"); } }        
        /// <summary>
        /// The price the margin properties work from. It can differ from CatalogPrice, for instance
        /// when a store price is used.
        /// </summary>
        public decimal Price  { get { return _price; } set { _price = value; NotifyPropertyChanged("Price"); } }        
        public decimal MinAdvertisedPrice { get { return _minAdvertisedPrice; } set { _minAdvertisedPrice = value; NotifyPropertyChanged("MinAdvertisedPrice"); } }

        public long? DepartmentCode
        {
            get { return _departmentCode; }
            set { _departmentCode = value;  NotifyPropertyChanged("DepartmentCode"); }
        }
        public long? CategoryCode
        {
            get { return _categoryCode; }
            set { _categoryCode = value; NotifyPropertyChanged("CategoryCode"); }
        }
        public long? SubCategoryCode
        {
            get { return _subCategoryCode; }
            set { _subCategoryCode = value; NotifyPropertyChanged("SubCategoryCode"); }
        }

        /// <summary>
        /// CatalogPriceChanged compares this value against Orig_CatalogPrice, and CalculatedPrice
        /// reads it for fixed-price products.
        /// </summary>
        public decimal CatalogPrice
        {
            get { return _catalogPrice; }
            set { _catalogPrice = value; NotifyPropertyChanged("CatalogPrice"); }
        }

        /// <summary>
        /// Derived from IsVariablePrice with no field of its own.
        /// </summary>
        public decimal CalculatedPrice
        {
            // Example: IsVariablePrice true, VariableMinPrice 4.50 and CatalogPrice 12.00 give
            // 4.50; with IsVariablePrice false the result is 12.00. The choice is made on each
            // read, so flipping IsVariablePrice changes the result without either price changing.
            get { return IsVariablePrice ? VariableMinPrice : CatalogPrice; }
            // Writes go to the field the getter would read, so setting 6.00 on a variable-price
            // item changes VariableMinPrice and leaves CatalogPrice and CatalogPriceChanged
            // untouched. Only the underlying property's name is passed to NotifyPropertyChanged,
            // never CalculatedPrice.
            set
            {
                if (IsVariablePrice)
                    VariableMinPrice = value;
                else
                    CatalogPrice = value;
            }
        }
        /// <summary>
        /// Snapshot of CalculatedPrice taken by most constructors once the price inputs are set;
        /// later edits do not update it.
        /// </summary>
        public decimal OrigCalculatedPrice { get; set; }

        /// <summary>
        /// Baseline of MSRP captured at construction; setting MSRP later leaves it alone.
        /// </summary>
        public decimal OrigMSRP { get; set; }

        public string Notes { get { return _notes; } set { _notes = value; NotifyPropertyChanged("Notes");} }       
        public string InternalNotes { get { return _internalNotes; } set { _internalNotes = value; NotifyPropertyChanged("InternalNotes");} }
        public string Dimensions { get { return _dimensions; } set { _dimensions = value; NotifyPropertyChanged("Dimensions"); } }
        public long? BrandId { get { return _brandId; }set { _brandId = value; NotifyPropertyChanged("BrandId"); } }
        /// <summary>
        /// Inactive value captured at construction; toggling Inactive leaves it alone.
        /// </summary>
        public bool OrigInactiveStatus { get; set; }       
        /// <summary>
        /// Stored margin from the source, independent of MarginAmt and MarginPerc, which change
        /// with Price and AverageCost.
        /// </summary>
        public decimal Margin { get { return _margin; } set { _margin = value; NotifyPropertyChanged("Margin"); } }
        public decimal MarkupCost { get { return _markupCost; } set { _markupCost = value; NotifyPropertyChanged("MarkupCost"); } }        
        public decimal MarkupCostMaintain { get { return _markupCostMaintain; } set { _markupCostMaintain = value; NotifyPropertyChanged("MarkupCostMaintain"); } }        
        public decimal MarkupCostPercent { get { return _markupCostPercent; } set { _markupCostPercent = value; NotifyPropertyChanged("MarkupCostPercent"); } }        
        public string MfgPartNum { get { return _mfgPartNum; } set { _mfgPartNum = value; NotifyPropertyChanged("MfgPartNum"); } }
        public decimal SpiffAmount { get { return _spiffAmount; } set { _spiffAmount = value; NotifyPropertyChanged("SpiffAmount"); } }        
        public string PrimaryVendor { get { return _primaryVendor; } set { _primaryVendor = value; NotifyPropertyChanged("PrimaryVendor"); } }        
        public string PrimaryVendorItemNum { get { return _primaryVendorItemNum; } set { _primaryVendorItemNum = value; NotifyPropertyChanged("PrimaryVendorItemNum"); } }       
        public string PrimaryImage { get { return _primaryImage; } set { _primaryImage = value; NotifyPropertyChanged("PrimaryImage"); } }       
        public bool NonCommission { get { return _nonCommission; } set { _nonCommission = value; NotifyPropertyChanged("NonCommission"); } }        
        public string ProductStatusName { get { return _productStatusName; } set { _productStatusName = value;  NotifyPropertyChanged("ProductStatusName"); } }        
        /// <summary>
        /// Nullable, but the catalog constructor stores 0 for a missing status, so callers may see
        /// either null or 0 for "no status".
        /// </summary>
        public long? ProductStatusId { get { return _productStatusId; } set { _productStatusId = value; NotifyPropertyChanged("ProductStatusId"); } }        
        public bool AllowOnSalesOrder { get { return _allowOnSalesOrder; } set { _allowOnSalesOrder = value; NotifyPropertyChanged("AllowOnSalesOrder"); } }       
        /// <summary>
        /// Backed by _allowOnNormPO while notifying as AllowOnNormPo.
        /// </summary>
        public bool AllowOnNormPo { get { return _allowOnNormPO; } set { _allowOnNormPO = value; NotifyPropertyChanged("AllowOnNormPo"); } }        
        public bool AllowOnSales { get { return _allowOnSales; } set { _allowOnSales = value; NotifyPropertyChanged("AllowOnSales"); } }        
        public bool AllowOnSalesPo { get { return _allowOnSalesPo; } set { _allowOnSalesPo = value; NotifyPropertyChanged("AllowOnSalesPo"); } }        
        public bool AllowOnServiceOrder { get { return _allowOnServiceOrder; } set { _allowOnServiceOrder = value; NotifyPropertyChanged("AllowOnServiceOrder"); } }        
        public bool AllowOnTransfer { get { return _allowOnTransfer; } set { _allowOnTransfer = value; NotifyPropertyChanged("AllowOnTransfer"); } }        
        public bool AllowPriceChange { get { return _allowPriceChange; } set { _allowPriceChange = value; NotifyPropertyChanged("AllowPriceChange"); }  }        
        public bool ApplyRestockingFee { get { return _applyRestockingFee; } set { _applyRestockingFee = value; NotifyPropertyChanged("ApplyRestockingFee");} }      
        public bool IsFood { get { return _isFood; }  set { _isFood = value; NotifyPropertyChanged("IsFood");} }        
        public bool IsTobacco { get { return _isTobacco; } set { _isTobacco = value; NotifyPropertyChanged("IsTobacco"); } }       
        public bool IsNonReturnable {  get { return _isNonReturnable; } set { _isNonReturnable = value; NotifyPropertyChanged("IsNonReturnable");} }        
        public bool IsTaxable { get { return _isTaxable; } set { _isTaxable = value; NotifyPropertyChanged("IsTaxable"); } }        
        public bool IsNonDiscount { get { return _isNonDiscount; } set { _isNonDiscount = value; NotifyPropertyChanged("IsNonDiscount"); } }
        public bool IsNonInventory { get { return _isNonInventory; } set { _isNonInventory = value; NotifyPropertyChanged("IsNonInventory");} }
        public bool IsLabor { get { return _isLabor; } set { _isLabor = value; NotifyPropertyChanged("IsLabor");} }
        /// <summary>
        /// Set true only by the gift-card constructor.
        /// </summary>
        public bool IsGiftCard { get => _isGiftCard; set { _isGiftCard = value; NotifyPropertyChanged("IsGiftCard"); } }
        public bool IsCaseProduct { get { return _isCaseProduct; }set { _isCaseProduct= value; NotifyPropertyChanged("IsCaseProduct");} }
        public bool EnforceSN { get { return _enforceSN;  }set { _enforceSN = value; NotifyPropertyChanged("EnforceSN"); }}
        public bool EnableSN { get { return _enableSN; } set { _enableSN = value; NotifyPropertyChanged("EnableSN"); }}
        public bool EnableSNPromptAddItem { get => _enableSNPromptAddItem; set { _enableSNPromptAddItem = value;  NotifyPropertyChanged("EnableSNPromptAddItem");} }
        public bool EnableSNPromptComplete { get => _enableSNPromptComplete; set { _enableSNPromptComplete = value; NotifyPropertyChanged("EnableSNPromptComplete");} }
        public bool EnableSNPromptTender { get => _enableSNPromptTender; set { _enableSNPromptTender = value; NotifyPropertyChanged("EnableSNPromptTender"); } }
        public string SoldAs { get { return _soldAs; } set { _soldAs = value; NotifyPropertyChanged("SoldAs"); } }       
        public short SkuGenerationType { get { return _skuGenerationType; } set { _skuGenerationType = value; NotifyPropertyChanged("SkuGenerationType");} }        
        public decimal PreferredMargin { get { return _preferredMargin; } set { _preferredMargin= value; NotifyPropertyChanged("PreferredMargin"); } }
        public int DefaultMin { get { return _defaultMin; } set { _defaultMin = value; NotifyPropertyChanged("DefaultMin"); } }
        public int DefaultMax { get { return _defaultMax; } set { _defaultMax = value; NotifyPropertyChanged("DefaultMax"); } }        
        public long DefaultReturnType { get { return _defaultReturnType; } set { _defaultReturnType = value;NotifyPropertyChanged("DefaultReturnType"); } }        
        public bool IsWebFeatured { get { return _isWebFeatured;  } set { _isWebFeatured = value; NotifyPropertyChanged("IsWebFeatured");} }
        public bool IsWebItem { get { return _isWebItem; } set { _isWebItem = value; NotifyPropertyChanged("IsWebItem");} }
        public bool IsWebPublished { get { return _isWebPublished; } set { _isWebPublished = value; NotifyPropertyChanged("IsWebPublished"); } }
        public string ItemDimensions { get { return _itemDimensions; } set { _itemDimensions = value; NotifyPropertyChanged("ItemDimensions"); } }
        public string PromoTag { get => _promoTag;  set { _promoTag =  value; NotifyPropertyChanged("PromoTag"); } }
        public bool UseInactive { get => _useInactive; set { _useInactive = value; NotifyPropertyChanged("UseInactive"); } }        
        public string WeightUnit { get => _weightUnit; set { _weightUnit = value; NotifyPropertyChanged("WeightUnit"); } }
        public long? LabelLayoutId { get { return _labelLayoutId; } set { _labelLayoutId = value; NotifyPropertyChanged("LabelLayoutId"); } }
        public bool Inactive { get { return _inactive; } set { _inactive = value; NotifyPropertyChanged("Inactive"); } }                        
        public bool IsFlashItem { get { return _isFlashItem; }set { _isFlashItem = value; NotifyPropertyChanged("IsFlashItem"); } }        
        public long CreatedBy { get { return _createdBy; }set { _createdBy = value; NotifyPropertyChanged("CreatedBy"); } }        
        public long ModifiedBy { get { return _modifiedBy; } set { _modifiedBy = value; NotifyPropertyChanged("ModifiedBy"); } }
        public bool SupplementalTaxRequired { get { return _supplementalTaxRequired; } set { _supplementalTaxRequired = value; NotifyPropertyChanged("SupplementalTaxRequired"); } }
        public bool IsAgeRestricted { get { return _isAgeRestricted; } set { _isAgeRestricted = value; NotifyPropertyChanged("IsAgeRestricted"); } }
        /// <summary>
        /// No constructor sets AgeValidated; it starts false for every source.
        /// </summary>
        public bool AgeValidated { get { return _ageValidated; } set { _ageValidated = value; NotifyPropertyChanged("AgeValidated"); } }
        public int MinAgeRestriction { get { return _minAgeRestriction; } set { _minAgeRestriction = value; NotifyPropertyChanged("MinAgeRestriction"); } }
        public bool IsStyleItem { get { return _isStyleItem; } set { _isStyleItem = value; NotifyPropertyChanged("IsStyleItem"); } }

        /// <summary>
        /// Derived and read-only, and no setter notifies under its name, so a binding is refreshed
        /// only through a SerialNumber notification if the binding layer follows that path.
        /// </summary>
        public string SerialNumberDisplay
        {
            // Returns the record's serial-number text when SerialNumber is present and not flagged
            // IsNullEntity; otherwise returns an empty string, never null.
            get => SerialNumber != null && !SerialNumber.IsNullEntity
                   ? SerialNumber.SerialNumber : string.Empty;
        }
        /// <summary>
        /// Set by callers after construction; the setter notifies only "SerialNumber".
        /// </summary>
        public SerialNumber SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; NotifyPropertyChanged("SerialNumber"); }
        }

        /// <summary>
        /// Selects which field CalculatedPrice reads and writes. Some constructors copy the
        /// variable bounds without setting this flag, leaving it false.
        /// </summary>
        public bool IsVariablePrice { get { return _isVariablePrice; } set { _isVariablePrice = value; NotifyPropertyChanged("IsVariablePrice"); } }
        public decimal VariableMinPrice { get { return _variableMinPrice; } set { _variableMinPrice = value; NotifyPropertyChanged("VariableMinPrice"); } }
        public decimal VariableMaxPrice { get { return _variableMaxPrice; } set { _variableMaxPrice = value; NotifyPropertyChanged("VariableMaxPrice"); } }
        /// <summary>
        /// Must be set before Quantity is written, since the Quantity setter picks its store by
        /// this flag at the moment of the write.
        /// </summary>
        public bool IsUOM { get { return _isUOM; } set { _isUOM = value; NotifyPropertyChanged("IsUOM"); } }

        #region extended properties

        /// <summary>
        /// Not filled by any constructor; null until assigned.
        /// </summary>
        public TaxRateViewModel TaxRate { get { return _taxRate; } set { _taxRate = value; NotifyPropertyChanged("TaxRate");} }        

        /// <summary>
        /// One property over two stores: a decimal for unit-of-measure items and an int for
        /// everything else.
        /// </summary>
        public decimal Quantity
        {
            get
            {
                // For UOM items the getter returns UOMQty passed through DecimalTools.Truncate
                // with 5. Otherwise it widens Quantity_Int to decimal, which is exact.
                if(IsUOM)
                    return DecimalTools.Truncate(UOMQty, 5);
                else
                    return Convert.ToDecimal(Quantity_Int);
            }
            // The setter writes only one store, and the getter reads by the current IsUOM. If
            // IsUOM changes after a write, Quantity returns the other, stale store.
            set
            {
                // For non-UOM items Convert.ToInt32 rounds to the nearest integer, with halves
                // going to the even neighbour: 2.7 stores 3, 2.5 stores 2, 3.5 stores 4. A value
                // outside the int range throws OverflowException. Only Quantity_Int or UOMQty is
                // notified, not Quantity.
                if (IsUOM)
                    UOMQty = value;
                else
                    Quantity_Int = Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Integer store behind Quantity for non-UOM items; assigning it directly bypasses
        /// rounding.
        /// </summary>
        public int Quantity_Int { get => _quantity_int; set { _quantity_int = value; NotifyPropertyChanged("Quantity_Int"); } }
        /// <summary>
        /// Decimal store behind Quantity for UOM items, kept at full precision; the Quantity getter
        /// applies DecimalTools.Truncate on read.
        /// </summary>
        public decimal UOMQty { get => _uomQty; set { _uomQty = value; NotifyPropertyChanged("UOMQty"); } }

        #region unit conversion properties
        /// <summary>
        /// Example: Price 20.00 and AverageCost 15.00 give 5.00; Price 10.00 and AverageCost 12.00
        /// give -2.00. Computed on each read, with no notification when Price or AverageCost
        /// change.
        /// </summary>
        public decimal MarginAmt => Price - AverageCost;
        /// <summary>
        /// A fraction, not a percentage: 5.00 / 20.00 gives 0.25. A Price of 0 returns 0 instead of
        /// dividing, since decimal division by zero throws.
        /// </summary>
        public decimal MarginPerc => Price != 0 ? this.MarginAmt / Price : 0;
        /// <summary>
        /// Markup over cost as a fraction: 5.00 / 15.00 gives about 0.3333. An AverageCost of 0
        /// returns 0.
        /// </summary>
        public decimal MarkupPerc => AverageCost != 0 ? this.MarginAmt / AverageCost : 0;

        /// <summary>
        /// True once CatalogPrice differs from the baseline set at construction. Setting it back to
        /// the original value makes it false again.
        /// </summary>
        public bool CatalogPriceChanged => this.Orig_CatalogPrice != this.CatalogPrice;
        /// <summary>
        /// Example: Orig_VendorCost 5.00, VendorCost 5.25 and PrimaryVendorId 12 give true. The
        /// same costs with PrimaryVendorId null give false, because the lifted comparison null &gt;
        /// 0 is false, and an id of 0 also gives false.
        /// </summary>
        public bool VendorCostHasChanged => Orig_VendorCost != VendorCost && PrimaryVendorId > 0;

        /// <summary>
        /// Baseline for AverageCost. It is set together with AverageCost in the constructors, and
        /// only by callers afterwards.
        /// </summary>
        public decimal Orig_AverageCost { get => _orig_AverageCost; set { _orig_AverageCost = value; NotifyPropertyChanged("Orig_AverageCost"); } }

        /// <summary>
        /// Baseline for WholesalePrice, set to the same source value wherever WholesalePrice is
        /// read.
        /// </summary>
        public decimal OrigWholeSalePrice { get => _origWholesalePrice; set { _origWholesalePrice = value; NotifyPropertyChanged("OrigWholeSalePrice"); } }

        /// <summary>
        /// Filled only from the Product entity; null for every other source, including copies.
        /// </summary>
        public long? UomBaseProductId { get => _uomBaseProductId; set { _uomBaseProductId = value; NotifyPropertyChanged("UomBaseProductId"); } }

        /// <summary>
        /// Starts at 1 from its field initializer; only the Product constructor replaces it, and
        /// the copy constructor does not carry it.
        /// </summary>
        public decimal UomBaseQtyMultiplier { get => _uomBaseQtyMultiplier; set { _uomBaseQtyMultiplier = value; NotifyPropertyChanged("UomBaseQtyMultiplier"); } }

        #endregion

        /// <summary>
        /// Backed by _useAltTax, which starts false.
        /// </summary>
        public bool UseAltTaxRate { get => _useAltTax; set { _useAltTax = value; NotifyPropertyChanged("UseAltTaxRate"); } }

        /// <summary>
        /// Set only by the head-office list constructor; null for all other sources.
        /// </summary>
        public string DeptShortName { get => _deptShortName; set { _deptShortName = value; NotifyPropertyChanged("DeptShortName"); } }
        public string PrimaryVendorAbvName { get => _primaryVendorAbvName; set { _primaryVendorAbvName = value; NotifyPropertyChanged("PrimaryVendorAbvName"); } }

        public bool ReturnRequiresManager { get => _returnRequiresManager; set { _returnRequiresManager = value; NotifyPropertyChanged("ReturnRequiresManager"); } }
        public long? PrinterLayoutId { get => _printerLayoutId; set { _printerLayoutId = value; NotifyPropertyChanged("PrinterLayoutId"); } }
        /// <summary>
        /// Set true only by the AR-payment constructor, and not carried over by the copy
        /// constructor.
        /// </summary>
        public bool IsArPayment { get => _isArPayment; set { _isArPayment = value; NotifyPropertyChanged("IsArPayment"); } }
        public long ProductTypeId { get => _productTypeId; set { _productTypeId = value; NotifyPropertyChanged("ProductTypeId"); } }
        /// <summary>
        /// Filled by the catalog, lookup and lite constructors; false for other sources and for
        /// copies.
        /// </summary>
        public bool AllowPriceLevels { get => _allowPriceLevels; set { _allowPriceLevels = value; NotifyPropertyChanged("AllowPriceLevels"); } }
        /// <summary>
        /// Filled by the Product, copy, head-office list and store-quantity constructors; null
        /// elsewhere.
        /// </summary>
        public DateTime? LastRcvd { get => _lastRcvd; set { _lastRcvd = value; NotifyPropertyChanged("LastRcvd"); } }

        #endregion
        #endregion
    }
}
