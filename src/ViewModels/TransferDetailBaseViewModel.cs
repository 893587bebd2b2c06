/*
 * Builds one transfer line for display and printing from one of four sources: a TransferDetail
 * entity with its Product, a product catalog view row, a products-for-transfer view row, or a full
 * transfer detail view row. Each constructor copies product fields into the inherited product
 * properties and transfer quantities into the fields declared here. The read-only properties then
 * turn that state into printable values. CurrentStatus picks which of the requested, shipped or
 * received quantities to use, IsUOM picks between integer and UOM quantities, and the printer
 * layout captured at construction picks which description parts appear. Setters raise
 * NotifyPropertyChanged, but the derived print properties raise nothing when their inputs change.
 */
using System;
using System.ComponentModel;
using System.Linq;
using RT2_5.Models;
using IdeaBlade.Persistence;
using System.Collections.Generic;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Base view model for transfer details, inherits from ProductBaseViewModel
    /// Includes print capability and quantity tracking for transfers
    /// </summary>
    public class TransferDetailBaseViewModel : ProductBaseViewModel
    {
        /// <summary>
        /// Captured once by every constructor and read only by DescriptionPrint. A null layout or a
        /// null-entity layout makes DescriptionPrint fall back to the plain Description.
        /// </summary>
        private PrinterLayout _printerLayout;

        /// <summary>
        /// Fully parameterized ctor, given immediate values
        /// </summary>
        /// <param name="transferDetail"></param>        
        /// <param name="status"></param>        
        public TransferDetailBaseViewModel(TransferDetail transferDetail, string status, PrinterLayout printerLayout)
        {
            _printerLayout = printerLayout;

            // Product is dereferenced right away, so the detail must have its product loaded.
            // Department and Category go through ?. and yield null text and codes when absent.
            // SubCategory, Brand and ProductStatus are read directly, so this constructor expects
            // them to be present.
            var p = transferDetail.Product;

            // Then contains product fields.
            this.ProductId = p.Id;
            this.Sku = p.Sku;
            this.SkuExtended = p.SkuExtended;
            this.Size1 = p.Size1;
            this.Size1Description = p.Size1Description;
            this.Size2 = p.Size2;
            this.Size2Description = p.Size2Description;
            this.Color = p.Color;
            this.CreateDate = p.CreateDate;
            // When the product has no department, both Department and DepartmentCode end up null;
            // the same holds for Category below.
            this.Department = p.Department?.Description;
            this.DepartmentCode = p.Department?.DepartmentCode;
            this.Category = p.Category?.Description;
            this.CategoryCode = p.Category?.CategoryCode;
            this.SubCategory = p.SubCategory.Description;
            this.SubCategoryCode = p.SubCategory.Id;
            this.Brand = p.Brand.DisplayName;
            this.BrandId = p.BrandId;
            this.Description = p.Description;
            this.Description2 = p.Description2;
            this.Description3 = p.Description3;
            this.Description4 = p.Description4;
            this.UDF1 = p.UDF1;
            this.UDF2 = p.UDF2;
            this.UDF3 = p.UDF3;
            this.UDF4 = p.UDF4;
            this.UDF5 = p.UDF5;
            this.UDF6 = p.UDF6;
            this.UDF7 = p.UDF7;
            this.UDF8 = p.UDF8;

            // The per-document permission flags come from the product's status record, not from
            // the product itself.
            this.AllowOnTransfer = p.ProductStatus.AllowOnTransfer;
            this.AllowOnServiceOrder = p.ProductStatus.AllowOnServiceOrder;
            this.AllowOnSalesPo = p.ProductStatus.AllowOnSalesPo;
            this.AllowOnSales = p.ProductStatus.AllowOnSales;
            this.AllowOnNormPo = p.ProductStatus.AllowOnNormPo;

            this.Price = p.Price;
            this.MSRP = p.Msrp;
            this.Price = p.Price;
            // The catalog price is taken from the product's Price, and Orig_CatalogPrice keeps
            // that starting value alongside it.
            this.CatalogPrice = p.Price;
            this.Orig_CatalogPrice = this.CatalogPrice;

            this.InitialPrice = p.InitialPrice;
            this.Margin = p.Margin;
            this.LastCost = p.LastCost;
            this.AverageCost = p.AverageCost;
            this.WholesalePrice = p.WholesalePrice;
            this.MinAdvertisedPrice = p.MinAdvertisedPrice;
            this.Notes = p.Notes;
            this.InternalNotes = p.NotesInternal;
            this.PrimaryImage = p.PrimaryImageUrl;
            this.NonCommission = p.NonCommission;
            this.ProductStatusName = p.ProductStatusName;
            this.ProductStatusId = p.ProductStatusId;
            this.AllowPriceChange = p.AllowPriceChange;
            this.IsFood = p.IsFood;
            this.IsTaxable = p.IsTaxable;
            this.IsNonReturnable = p.NonReturnable;
            this.IsTobacco = p.IsTobacco;
            this.IsNonInventory = p.IsNonInventory;
            this.EnableSN = p.EnableSN;
            this.EnforceSN = p.EnforceSN;

            this.SpiffAmount = p.SpiffAmount;
            this.SkuGenerationType = p.SkuGenerationType;
            this.PreferredMargin = p.PreferredMargin;
            this.DefaultMin = p.DefaultMin;
            this.DefaultMax = p.DefaultMax;

            this.DefaultReturnType = p.DefaultReturnType;

            this.IsWebFeatured = p.IsWebFeatured;
            this.IsWebItem = p.IsWebItem;
            this.IsWebPublished = p.IsWebPublished;

            this.ItemDimensions = p.ItemDimensions;
            this.IsNonDiscount = p.Nondiscount;
            this.LabelLayoutId = p.LabelLayoutId;
            this.LastPrice = p.LastPrice;

            this.MarkupCost = p.MarkupCost;
            this.MarkupCostMaintain = p.MarkupCostMaintain;
            this.MarkupCostPercent = p.MarkupCostPercent;

            this.MfgPartNum = p.MfgPartNum;
            this.Inactive = p.Inactive;
            this.IsFlashItem = p.IsFlashItem;
            this.CreatedBy = p.CreatedBy;
            this.ModifiedBy = p.ModifiedBy;
            this.SoldAs = p.SoldAs;
            this.SupplementalTaxRequired = p.SupplementalTaxRequired;

            this.IsAgeRestricted = p.IsAgeRestricted;
            this.MinAgeRestriction = p.MinAgeRestriction;

            this.IsStyleItem = p.IsStyleItem;
            this.IsLabor = p.IsLabor;
            this.PrimaryVendorId = p.PrimaryVendorId;
            this.PrimaryVendor = p.PrimaryVendor;
            this.PrimaryVendorItemNum = p.PrimaryVendorItemNum;

            this.WeightUnit = p.WeightUnit;
            this.PromoTag = p.PromoTag;

            this.IsCaseProduct = p.IsCaseProduct;

            // PRICE RANGE INFORMATION
            this.IsVariablePrice = p.IsVariablePrice;
            this.IsUOM = p.IsUOM;
            // A missing minimum or maximum variable price becomes 0 rather than null.
            this.VariableMinPrice = p.VariableMinPrice.GetValueOrDefault();
            this.VariableMaxPrice = p.VariableMaxPrice.GetValueOrDefault();

            this.EnableSN = p.EnableSN;
            this.EnforceSN = p.EnforceSN;

            // Overwrite the following with transferdetail values
            this.TransferDetailId = transferDetail.Id;
            this.Sku = p.Sku;
            // Both the integer and the UOM quantities are copied so that the *_Decimal properties
            // can later choose between them by IsUOM.
            this.Quantity_Int = transferDetail.TransferQuantity;
            this.QuantityRequested = transferDetail.QtyRequested;
            this.QuantityShipped = transferDetail.QtyShipped;
            this.QuantityReceived = transferDetail.QuantityReceived;
            this.UOMQty = transferDetail.UOMTransferQty;
            this.UOMQuantityRequested = transferDetail.UOMQtyRequested;
            this.UOMQuantityShipped = transferDetail.UOMQtyShipped;
            this.UOMQuantityReceived = transferDetail.UOMQtyReceived;
            // The caller supplies the parent transfer's status; it decides which quantity
            // QuantityPrintout and ExtCostPrint report.
            this.CurrentStatus = status;
            // Every constructor starts a line unmarked for label printing; the user opts in
            // through PrintLabels.
            this.PrintLabels = false;
        }

        /// <summary>
        /// Parameterized ctor on viewProductCatalog
        /// Used to create a transfer detail from a product catalog record, such as when the user adds a product
        /// </summary>
        /// <param name="product"></param>
        /// <param name="quantity"></param>
        public TransferDetailBaseViewModel(viewProductCatalog product, decimal quantity, PrinterLayout printerLayout)
            : base(product)
        {
            // Runs after base(product). Most fields are then assigned explicitly from the catalog
            // row, and the following lines set them again.
            _printerLayout = printerLayout;

            this.ProductId = product.Id;
            this.CreateDate = product.CreateDate;
            base.Sku = product.Sku;
            base.SkuExtended = product.SkuExtended;
            base.Size1 = product.Size1;
            base.Size1Description = product.Size1Description;
            base.Size2 = product.Size2;
            base.Size2Description = product.Size2Description;
            base.Color = product.Color;
            // Price and CatalogPrice both come from the row's CatalogPrice column, and
            // Orig_CatalogPrice copies that value two lines down.
            base.Price = product.CatalogPrice;
            base.CatalogPrice = product.CatalogPrice;
            base.Orig_CatalogPrice = this.CatalogPrice;
            base.Department = product.DepartmentName;
            // Nullable view columns are flattened with GetValueOrDefault. A missing department
            // code, brand id or status id becomes 0, and a missing allow flag becomes false.
            base.DepartmentCode = product.DepartmentCode.GetValueOrDefault();
            base.Category = product.CategoryName;
            base.CategoryCode = product.CategoryCode;
            base.SubCategory = product.SubCategoryName;
            base.SubCategoryCode = product.SubCategoryCode;
            base.Brand = product.Brand;
            base.BrandId = product.BrandId.GetValueOrDefault();
            base.Description = product.Description;
            base.Description2 = product.Description2;
            base.Description3 = product.Description3;
            base.Description4 = product.Description4;
            base.PrimaryVendorId = product.PrimaryVendorId;
            base.PrimaryVendor = product.PrimaryVendor;
            base.PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            base.UDF1 = product.Udf1;
            base.UDF2 = product.Udf2;
            base.UDF3 = product.Udf3;
            base.UDF4 = product.Udf4;
            base.UDF5 = product.Udf5;
            base.UDF6 = product.Udf6;
            base.UDF7 = product.Udf7;
            base.UDF8 = product.Udf8;
            base.MSRP = product.Msrp;
            base.Margin = product.Margin;
            base.LastCost = product.LastCost.GetValueOrDefault();
            base.AverageCost = product.AverageCost;
            base.WholesalePrice = product.WholesalePrice;
            base.MinAdvertisedPrice = product.MinAdvertisedPrice;
            base.Notes = product.Notes;
            base.InternalNotes = product.NotesInternal;
            base.PrimaryImage = product.PrimaryImageUrl;
            base.NonCommission = product.NonCommission;
            base.ProductStatusId = product.ProductStatusId.GetValueOrDefault();
            base.ProductStatusName = product.ProductStatusName;
            base.AllowOnSalesOrder = product.AllowOnSalesOrder.GetValueOrDefault();
            base.AllowOnTransfer = product.AllowOnTransfer.GetValueOrDefault();
            base.AllowOnServiceOrder = product.AllowOnServiceOrder.GetValueOrDefault();
            base.AllowOnSalesPo = product.AllowOnSalesPo.GetValueOrDefault();
            base.AllowOnSales = product.AllowOnSales.GetValueOrDefault();
            base.AllowOnNormPo = product.AllowOnNormPo.GetValueOrDefault();
            base.AllowPriceChange = product.AllowPriceChange;
            base.IsFood = product.IsFood;
            base.IsTaxable = product.IsTaxable;
            base.IsNonReturnable = product.NonReturnable;
            base.IsTobacco = product.IsTobacco;
            base.IsNonInventory = product.IsNonInventory;
            base.IsNonDiscount = product.Nondiscount;
            base.EnableSN = product.EnableSN;
            base.EnforceSN = product.EnforceSN;
            base.SpiffAmount = product.SpiffAmount;
            base.SkuGenerationType = product.SkuGenerationType;
            base.PreferredMargin = product.PreferredMargin;
            base.DefaultReturnType = product.DefaultReturnType;
            base.IsWebFeatured = product.IsWebFeatured;
            base.IsWebItem = product.IsWebItem;
            base.IsWebPublished = product.IsWebPublished;
            base.ItemDimensions = product.ItemDimensions;
            base.LabelLayoutId = product.LabelLayoutId;
            base.LastPrice = product.LastPrice;
            base.MarkupCost = product.MarkupCost;
            base.MarkupCostMaintain = product.MarkupCostMaintain;
            base.MarkupCostPercent = product.MarkupCostPercent;
            base.MfgPartNum = product.MfgPartNum;
            base.Inactive = product.Inactive;
            base.IsFlashItem = product.IsFlashItem;
            base.CreatedBy = product.CreatedBy;
            base.ModifiedBy = product.ModifiedBy;
            base.SoldAs = product.SoldAs;
            base.SupplementalTaxRequired = product.SupplementalTaxRequired;
            base.IsAgeRestricted = product.IsAgeRestricted;
            base.MinAgeRestriction = product.MinAgeRestriction;
            base.IsStyleItem = product.IsStyleItem;
            base.IsLabor = product.IsLabor;
            base.WeightUnit = product.WeightUnit;
            base.PromoTag = product.PromoTag;
            base.IsCaseProduct = product.IsCaseProduct;
            base.IsVariablePrice = product.IsVariablePrice;
            base.IsUOM = product.IsUOM;
            base.VariableMinPrice = product.VariableMinPrice.GetValueOrDefault();
            base.VariableMaxPrice = product.VariableMaxPrice.GetValueOrDefault();
            // A TransferDetailId of 0 marks a line that has not come from a stored transfer
            // detail. Quantity takes the caller's amount while the requested, shipped and received
            // counts start at 0. CurrentStatus is left null here, so QuantityPrintout takes its
            // last branch and returns QuantityRequested, which is 0 for a line built this way.
            this.TransferDetailId = 0;
            this.Quantity = quantity;
            this.QuantityRequested = 0;
            this.QuantityShipped = 0;
            this.QuantityReceived = 0;
            this.PrintLabels = false;
            // EnableSN and EnforceSN are written again from the same row after the quantity
            // fields.
            this.EnableSN = product.EnableSN;
            this.EnforceSN = product.EnforceSN;
        }

        /// <summary>
        /// Parameterized ctor on viewProductsForTransfer
        /// Used on searching for new items to add to transfer
        /// </summary>
        /// <param name="product"></param>
        /// <param name="quantity"></param>
        public TransferDetailBaseViewModel(viewProductsForTransfer product, decimal quantity, PrinterLayout printerLayout)
            : base(product)
        {
            // Product fields are left to base(product). Only the transfer-specific values are set
            // here, with the same zeroed counts and 0 id as the catalog constructor.
            _printerLayout = printerLayout;

            this.TransferDetailId = 0;
            this.Quantity = quantity;
            this.QuantityRequested = 0;
            this.QuantityShipped = 0;
            this.QuantityReceived = 0;
            this.PrintLabels = false;
        }

        /// <summary>
        /// Parameterized ctor on viewTransferFullDetail, used to create a transfer detail
        /// from full data, i.e. such as finding an existing transfer
        /// </summary>
        /// <param name="transferDetail"></param>
        public TransferDetailBaseViewModel(viewTransferFullDetail transferDetail, PrinterLayout printerLayout, string status = "Requested")
        {
            // Status defaults to "Requested" when the caller omits it, which also matches the
            // fallback branch of the print properties.
            _printerLayout = printerLayout;

            // Overwrite the following with transferdetail values
            this.TransferDetailId = transferDetail.TransferDetailId;
            // Quantity_Int, UOMQty and IsUOM are all read from the same row, so the integer or UOM
            // choice made later agrees with the stored quantities.
            base.Quantity_Int = transferDetail.TransferQuantity;
            base.UOMQty = transferDetail.UOMTransferQty;
            base.IsUOM = transferDetail.IsUOM;
            this.QuantityRequested = transferDetail.QtyRequested;
            this.QuantityShipped = transferDetail.QtyShipped;
            this.QuantityReceived = transferDetail.QuantityReceived;
            this.UOMQuantityRequested = transferDetail.UOMQtyRequested;
            this.UOMQuantityShipped = transferDetail.UOMQtyShipped;
            this.UOMQuantityReceived = transferDetail.UOMQtyReceived;
            // Only the product columns copied below are filled from the flattened row. Any other
            // inherited product property keeps whatever the base class leaves in it.
            base.ProductId = transferDetail.ProductId;
            base.Sku = transferDetail.Sku;
            base.SkuExtended = transferDetail.SkuExtended;
            base.Size1 = transferDetail.Size1;
            base.Size1Description = transferDetail.Size1Description;
            base.Size2 = transferDetail.Size2;
            base.Size2Description = transferDetail.Size2Description;
            base.Color = transferDetail.Color;
            base.Department = transferDetail.DepartmentName;
            base.Category = transferDetail.CategoryName;
            base.SubCategory = transferDetail.SubCategoryName;
            base.Brand = transferDetail.Brand;
            base.Description = transferDetail.Description;
            base.Description2 = transferDetail.Description2;
            base.Description3 = transferDetail.Description3;
            base.Description4 = transferDetail.Description4;
            base.UDF1 = transferDetail.Udf1;
            base.UDF2 = transferDetail.Udf2;
            base.UDF3 = transferDetail.Udf3;
            base.UDF4 = transferDetail.Udf4;
            base.UDF5 = transferDetail.Udf5;
            base.UDF6 = transferDetail.Udf6;
            base.AverageCost = transferDetail.AverageCost;
            base.MSRP = transferDetail.Msrp;
            // The row's Price column feeds CatalogPrice here.
            base.CatalogPrice = transferDetail.Price;
            base.Margin = transferDetail.Margin;
            this.PrintLabels = false;
            this.CurrentStatus = status;
            base.EnableSN = transferDetail.EnableSN;
            base.EnforceSN = transferDetail.EnforceSN;
        }

        #region Properties

        private long _transferDetailId;
        /// <summary>
        /// Holds the stored transfer detail's key, or 0 for a line created from a product search.
        /// </summary>
        public long TransferDetailId
        {
            get { return this._transferDetailId; }
            set
            {
                this._transferDetailId = value;
                // Each setter raises the change event with a literal name that has to match the
                // property name, or bound views will not refresh.
                NotifyPropertyChanged("TransferDetailId");
            }
        }

        /// <summary>
        /// The ability to track requested, shipped and received quantities
        /// </summary>
        private int _quantityRequested;
        /// <summary>
        /// These integer counts are used for non-UOM products. The decimal UOM counts below hold
        /// the same stages for UOM products, and the *_Decimal properties choose between the two.
        /// </summary>
        public int QuantityRequested
        {
            get { return _quantityRequested; }
            set
            {
                _quantityRequested = value;
                NotifyPropertyChanged("QuantityRequested");
            }
        }

        private int _quantityShipped;
        public int QuantityShipped
        {
            get { return _quantityShipped; }
            set
            {
                _quantityShipped = value;
                NotifyPropertyChanged("QuantityShipped");
            }
        }

        private int _quantityReceived;
        public int QuantityReceived
        {
            get { return _quantityReceived; }
            set
            {
                _quantityReceived = value;
                NotifyPropertyChanged("QuantityReceived");
            }
        }


        /// <summary>
        /// The ability to track UOM requested, Shipped and Received quantities.
        /// </summary>
        /// 
        private decimal _uomQuantityRequested;
        /// <summary>
        /// Decimal counterparts of the requested, shipped and received counts, read when IsUOM is
        /// true.
        /// </summary>
        public decimal UOMQuantityRequested
        {
            get { return _uomQuantityRequested; }
            set
            {
                _uomQuantityRequested = value;
                NotifyPropertyChanged("UOMQuantityRequested");
            }
        }
        private decimal _uomQuantityShipped;
        public decimal UOMQuantityShipped
        {
            get { return _uomQuantityShipped; }
            set
            {
                _uomQuantityShipped = value;
                NotifyPropertyChanged("UOMQuantityShipped");
            }
        }
        private decimal _uomQuantityReceived;
        public decimal UOMQuantityReceived
        {
            get { return _uomQuantityReceived; }
            set
            {
                _uomQuantityReceived = value;
                NotifyPropertyChanged("UOMQuantityReceived");
            }
        }


        /// <summary>
        /// Allow the user to mark the detail for printing purposes
        /// </summary>
        private bool _printLabels;
        /// <summary>
        /// Starts false in all four constructors and is changed only through this setter.
        /// </summary>
        public bool PrintLabels
        {
            get { return _printLabels; }
            set
            {
                _printLabels = value;
                NotifyPropertyChanged("PrintLabels");
            }
        }

        /// <summary>
        /// Indicates the current status of the parent transfer
        /// </summary>
        private string _currentStatus;
        /// <summary>
        /// Compared by exact, case-sensitive match against "Cancelled", "Received" and "Shipped".
        /// Any other value, including null or "Requested", is treated as requested. Setting it
        /// raises a change only for CurrentStatus, not for QuantityPrintout, ExtCostPrint or
        /// ExtCostLabel.
        /// </summary>
        public string CurrentStatus
        {
            get
            {
                return _currentStatus;
            }
            set
            {
                _currentStatus = value;
                NotifyPropertyChanged("CurrentStatus");
            }
        }

        /// <summary>
        /// The On Hand qty for source StoreId, for this SN Ctrld product and this Sku
        /// This is used to help eliminate kit fake products that are SN CTRLD but not on hand in the system.
        /// </summary>
        private decimal _sourceOnHandQty;
        /// <summary>
        /// No constructor sets this value, so it stays 0 until a caller assigns it.
        /// </summary>
        public decimal SourceOnHandQty
        {
            get
            {
                return _sourceOnHandQty;
            }
            set
            {
                _sourceOnHandQty = value;
                NotifyPropertyChanged("SourceOnHandQty");
            }
        }


        private decimal _qtyScanned;
        /// <summary>
        /// Used when prefreceiving the transferdetail single sku and serial number collection when not collection 
        /// but prereceiving a transfer.
        /// </summary>
        public decimal QtyScanned
        {
            // Set during pre-receiving. QtyNotScanned is derived from it, but no change is raised
            // for QtyNotScanned when it is set.
            get { return _qtyScanned; }
            set
            {
                _qtyScanned = value;
                NotifyPropertyChanged("QtyScanned");
            }
        }

        /// <summary>
        /// Computed on each read as Quantity minus QtyScanned, so a Quantity of 10 with 4 scanned
        /// gives 6. It turns negative when more is scanned than the quantity.
        /// </summary>
        public decimal QtyNotScanned
        {
            get { return Quantity - this.QtyScanned; }
        }

        private decimal _uomQtyScanned;
        /// <summary>
        /// UOM version of QtyScanned 
        /// Used when prefreceiving the transferdetail single sku and serial number collection when not collection 
        /// but prereceiving a transfer.
        /// </summary>
        public decimal UOMQtyScanned
        {
            // UOM version of the scanned count, feeding UOMQtyNotScanned.
            get { return _uomQtyScanned; }
            set
            {
                _uomQtyScanned = value;
                NotifyPropertyChanged("UOMQtyScanned");
            }
        }

        /// <summary>
        /// Subtracts UOMQtyScanned from the same Quantity that QtyNotScanned uses. For example,
        /// Quantity 5 with 2.5 scanned gives 2.5.
        /// </summary>
        public decimal UOMQtyNotScanned
        {
            get { return Quantity - this.UOMQtyScanned; }
        }

        /// <summary>
        /// Starts as an empty list. The setter accepts any list, including null, which
        /// SerialNumbersPrint tolerates through ?. .
        /// </summary>
        private List<viewSerialNumberAuditViewModel> _serialNumbers = new List<viewSerialNumberAuditViewModel>();
        /// <summary>
        /// For printing labels of serial numbered products
        /// </summary>
        public List<viewSerialNumberAuditViewModel> SerialNumbers
        {
            get { return this._serialNumbers; }
            set
            {
                this._serialNumbers = value;
                NotifyPropertyChanged("SerialNumbers");
            }
        }

        #endregion

        #region readonly props

        /// <summary>
        /// Get the Quantity value based on current transfer status
        /// </summary>
        public decimal QuantityPrintout
        {
            get
            {
                // Uses the integer counts whatever IsUOM says, unlike ExtCostPrint. For example,
                // status "Shipped" with QuantityShipped 7 returns 7. "Cancelled" reports Quantity
                // itself.
                if (this.CurrentStatus == "Cancelled")
                {
                    return this.Quantity;
                }
                else if (this.CurrentStatus == "Received")
                {
                    return (decimal)this.QuantityReceived;
                }
                else if (this.CurrentStatus == "Shipped")
                {
                    return (decimal)this.QuantityShipped;
                }
                else
                {
                    return (decimal)this.QuantityRequested;
                }
            }
        }

        /// <summary>
        /// The Description, prints only checked fields in printer layout
        /// </summary>
        public String DescriptionPrint
        {
            get
            {
                // Enabled description parts are joined with no separator, while size and color
                // parts are separated by single spaces. For example, ShowDesc, ShowSize1,
                // ShowSize2 and ShowColor with "Shirt", "M", "L" and "Red" give "ShirtM L Red".
                string desc = string.Empty;

                // IsNullEntity covers the persistence layer's null-entity placeholder, so a layout
                // that is set but empty also falls back to the plain Description.
                if (_printerLayout != null && !_printerLayout.IsNullEntity)
                {
                    if (_printerLayout.ShowDesc) desc += this.Description;
                    if (_printerLayout.ShowDesc2) desc += this.Description2;
                    if (_printerLayout.ShowDesc3) desc += this.Description3;
                    if (_printerLayout.ShowDesc4) desc += this.Description4;

                    // Size and color just appended straightaway for some repurposing bc its hard coded in printer layout tool
                    string desc2 = string.Empty;
                    if (_printerLayout.ShowSize1) desc2 += this.Size1;
                    if (_printerLayout.ShowSize2) desc2 += " " + this.Size2;
                    if (_printerLayout.ShowColor) desc2 += " " + this.Color;

                    // If only Size2 or Color is enabled and its value is null, desc2 holds just
                    // spaces. The whitespace check then keeps those stray spaces out of the
                    // result.
                    if (!string.IsNullOrWhiteSpace(desc2)) desc += desc2;

                    return desc;
                }
                else
                    return this.Description;
            }
        }

        /// <summary>
        /// Returns extended cost based on state of transfer
        /// </summary>
        public decimal ExtCostPrint
        {
            get
            {
                // Multiplies AverageCost by the quantity for the current status, and a cancelled
                // line keeps cost at 0. For example, status "Received", IsUOM false,
                // QuantityReceived 3 and AverageCost 12.50 give 37.50. With IsUOM true,
                // UOMQuantityReceived is used instead.
                decimal cost = 0;

                if (this.CurrentStatus == "Cancelled")
                {
                }
                else if (this.CurrentStatus == "Received")
                {
                    cost = this.AverageCost * this.QtyReceived_Decimal;
                }
                else if (this.CurrentStatus == "Shipped")
                {
                    cost = this.AverageCost * this.QtyShipped_Decimal;
                }
                else
                {
                    cost = this.AverageCost * this.QtyRequested_Decimal;
                }

                return cost;
            }
        }

        public string ExtCostLabel
        {
            get
            {
                // Follows the same status branches as ExtCostPrint, so the label always names the
                // quantity the cost was computed from. Any unrecognised status gives "Requested".
                string extCostLabel = String.Empty;

                if (this.CurrentStatus == "Cancelled")
                {
                    extCostLabel = "Cancelled";
                }
                else if (this.CurrentStatus == "Received")
                {
                    extCostLabel = "Received";
                }
                else if (this.CurrentStatus == "Shipped")
                {
                    extCostLabel = "Shipped";
                }
                else
                {
                    extCostLabel = "Requested";
                }

                return extCostLabel;
            }
        }

        public decimal QtyRequested_Decimal
        {
            get
            {
                // Returns the UOM count when IsUOM is set, otherwise the integer count widened to
                // decimal. The shipped and received versions below follow the same rule.
                return (this.IsUOM ? this.UOMQuantityRequested : (decimal)this.QuantityRequested);
            }
        }

        public decimal QtyShipped_Decimal
        {
            get
            {
                return (this.IsUOM ? this.UOMQuantityShipped : (decimal)this.QuantityShipped);
            }
        }

        public decimal QtyReceived_Decimal
        {
            get
            {
                return (this.IsUOM ? this.UOMQuantityReceived : (decimal)this.QuantityReceived);
            }
        }

        public string SerialNumbersPrint
        {
            get
            {
                // Returns an empty string when the list is null or empty, so nothing prints for
                // lines without serial numbers.
                string SNs = string.Empty;

                if (this.SerialNumbers?.Count > 0)
                {
                    SNs = "Serial Numbers: ";
                    // Numbers are joined with a comma and three spaces after the prefix. For
                    // example, two entries "A1" and "B2" give "Serial Numbers: A1,   B2".
                    SNs += string.Join(",   ", this.SerialNumbers.Select(s => s.SerialNumber));
                }

                return SNs;
            }
        }

        #endregion
    }
}
