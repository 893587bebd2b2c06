/*
 * Holds one inventory-quantity row for a product within an inventory group and exposes each value
 * as a property that reports its own changes through NotifyPropertyChanged from BaseViewModel. Six
 * constructors fill the row from different sources: a product plus group, another row, an
 * InvStoreQty entity, and three view records. Each constructor writes through the property
 * setters, so every assignment also raises a notification. Fill-to-min and fill-to-max quantities
 * are computed once in the constructors from Min, Max and the on-hand quantity. The read-only
 * members at the end pick whole or UOM quantities by IsUOM and derive extended values and margin
 * from them.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Row view model whose IsNew flag is true only for the product-based and copy constructors;
    /// the four that read stored data set it false.
    /// </summary>
    public class InvStoreQtyViewModel : BaseViewModel
    {
        private long _id;
        private string _sku;
        private int _storeQuantity;
		private string _description;
        private bool _useStorePrice;
        private int _onOrderQty;
        private int _min;
        private int _max;
        private DateTime? _lastSold;
        private DateTime? _lastRcvd;
        private long _invGroupId;
        private string _invGroupName;
        /// <summary>
        /// Not nullable; the product-based and copy constructors never assign it, so those rows
        /// keep DateTime's default minimum value.
        /// </summary>
        private DateTime _modifyDate;
        private decimal _storePrice;
        private string _department;
        private string _brand;
        private string _category;
        private decimal _catalogPrice;
        private decimal _msrp;
        private decimal _lastCost;
        private decimal _lastPrice;
        private decimal _initialPrice;
        private string _color;
        private string _size2;
        private string _size2Description;
        private string _size1Description;
        private string _size1;
        private string _skuExtended;
        private long _productId;
        private bool _isOrderable;
        private int _defectiveQty;
        private int _inboundTransitQty;
        private int _outboundTransitQty;
        private int _allocatedTransferQty;
        private int _allocatedSalesOrderQty;
        private int _allocatedLayawayQty;
        private int _allocatedWebOrderQty;
        /// <summary>
        /// Nullable, yet every constructor assigns a number; only a caller using the public setter
        /// can make it null.
        /// </summary>
        private int? _fillToMinQty;
        private int? _fillToMaxQty;
        private decimal _averageCost;
        private decimal _wholesalePrice;
        private decimal _minAdvertisedPrice;
        private string _primaryVendor;
        /// <summary>
        /// This field backs UOM_DefectiveQty, while the similarly named _uomDefectiveQTy further
        /// down backs the separate UOMDefectiveQty property.
        /// </summary>
        private decimal _uomDefectiveQty;
        private decimal _uomOutboundQty;
        private decimal _uomInboundQty;
        /// <summary>
        /// Backs UOM_AllocatedSO; UOMAllocatedForSo has its own field, _uomAllocatedForSo, and the
        /// two are not kept in step.
        /// </summary>
        private decimal _uomAllocatedSOQty;
        private decimal _uom_AllocatedTransferQty;
        private decimal _uom_AllocatedForWebOrder;
        private decimal _uom_AllocatedForWorkOrder;
        private decimal _uom_FillToMaxQty;
        private decimal _uom_FillToMinQty;
        private string _description2;
        private string _description3;
        private string _description4;
        private string _mfgPartNum;
        private string _udf1;
        private string _udf2;
        private string _udf3;
        private string _udf4;
        private string _udf5;
        private string _udf6;
        private string _udf7;
        private string _udf8;
        private string _binInfo;
        private int _allocatedWorkOrderQty;
        /// <summary>
        /// Starts false, so any constructor that does not copy IsUOM leaves the row reading
        /// whole-number quantities in the _Decimal members.
        /// </summary>
        private bool _isUOM = false;
        /// <summary>
        /// Backs UOMQty, which only the product-detail constructor fills; it is distinct from
        /// _uomStoreQty, which StoreQuantity_Decimal reads.
        /// </summary>
        private decimal _uomQty;
        private decimal _uomStoreQty;
        private decimal _uomOnOrderQty;
        private decimal _uomDefectiveQTy;
        private decimal _uomAllocatedForSo;
        private decimal _uomInboundTransitQty;
        private decimal _uomOutboundTransitQty;
        private string _notes;
        private string _notesInternal;

        /// <summary>
        /// Starts a row that is not yet stored for this product in the given group;
        /// product.Department, Category and Brand must be non-null, since their members are read
        /// directly.
        /// </summary>
        public InvStoreQtyViewModel(Product product, long invGroupId, string invGroupName)
        {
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
            Department = product.Department.Description;
            Category = product.Category.Description;
            Brand = product.Brand.DisplayName;
            // Quantities and store price start at zero, so the computed extended values and margin
            // start at zero too.
            StoreQuantity = 0;
            OnOrderQty = 0;
			InvGroupId = invGroupId;
			InvGroupName = invGroupName;
            StorePrice = 0m;
            CatalogPrice = product.Price;
            Msrp = product.Msrp;
            InitialPrice = product.InitialPrice;
            LastCost = product.LastCost;
            LastPrice = product.LastPrice;
            FillToMinQty = 0;
            FillToMaxQty = 0;
            UseStorePrice = false;
            CatalogPrice = product.Price;
            // Min and Max take the product's defaults, while the fill quantities stay zero rather
            // than being derived from them.
            Min = product.DefaultMin;
            Max = product.DefaultMax;
            AverageCost = product.AverageCost;
            MinAdvertisedPrice = product.MinAdvertisedPrice;
            WholesalePrice = product.WholesalePrice;
            MfgPartNum = product.MfgPartNum;
		}

        /// <summary>
        /// Copies a row as a new unsaved row; Id and ModifyDate are not copied, so Id stays 0 and
        /// ModifyDate keeps its default.
        /// </summary>
        public InvStoreQtyViewModel(InvStoreQtyViewModel invStoreQtyVm)
        {
            IsNew = true;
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
            // Quantity-like values reset to zero on the copy, while prices, including StorePrice,
            // carry over from the source row.
            StoreQuantity = 0;
            OnOrderQty = 0;
            InvGroupId = invStoreQtyVm.InvGroupId;
			InvGroupName = invStoreQtyVm.InvGroupName;
            StorePrice = invStoreQtyVm.StorePrice;
            CatalogPrice = invStoreQtyVm.CatalogPrice;
            Msrp = invStoreQtyVm.Msrp;
            InitialPrice = invStoreQtyVm.InitialPrice;
            LastCost = invStoreQtyVm.LastCost;
            LastPrice = invStoreQtyVm.LastPrice;
            FillToMinQty = 0;
            FillToMaxQty = 0;
            UseStorePrice = false;
            // Unlike the product-based constructor, Min and Max are zeroed here instead of copied.
            Min = 0;
            Max = 0;
            AverageCost = invStoreQtyVm.AverageCost;
            MinAdvertisedPrice = invStoreQtyVm.MinAdvertisedPrice;
            WholesalePrice = invStoreQtyVm.WholesalePrice;
            MfgPartNum = invStoreQtyVm.MfgPartNum;
            // A null bin string from the source becomes empty, so BinInfo on the copy is never
            // null.
            BinInfo = invStoreQtyVm.BinInfo ?? string.Empty;
        }

        /// <summary>
        /// Loads a stored row from the entity; invStoreQty.Product, its Department, Category and
        /// Brand, and InvGroup are all dereferenced, so each must be present.
        /// </summary>
        public InvStoreQtyViewModel(InvStoreQty invStoreQty)
        {
            IsNew = false;
            Id = invStoreQty.Id;
            ProductId = invStoreQty.ProductId;
            Sku = invStoreQty.Product.Sku;
            SkuExtended = invStoreQty.Product.SkuExtended;
            Description = invStoreQty.Product.Description;
            Size1Description = invStoreQty.Product.Size1Description;
            Size1 = invStoreQty.Product.Size1;
            Size2Description = invStoreQty.Product.Size2Description;
            Size2 = invStoreQty.Product.Size2;
            Color = invStoreQty.Product.Color;
            Department = invStoreQty.Product.Department.Description;
            Category = invStoreQty.Product.Category.Description;
            Brand = invStoreQty.Product.Brand.DisplayName;
            StoreQuantity = invStoreQty.StoreQuantity;
            // The entity spells the property DeffectiveQuantity; it maps to the Defective property
            // here.
            Defective = invStoreQty.DeffectiveQuantity;
            UseStorePrice = invStoreQty.UseStorePrice;
            OnOrderQty = invStoreQty.OnOrderQty;
            Min = invStoreQty.Min;
            Max = invStoreQty.Max;
            InvGroupId = invStoreQty.InvGroupId;
            // The group name comes from the group's DisplayName, whereas the view-based
            // constructors read a name column directly.
            InvGroupName = invStoreQty.InvGroup.DisplayName;
            ModifyDate = invStoreQty.ModifyDate;
            StorePrice = invStoreQty.StorePrice;
            CatalogPrice = invStoreQty.Product.Price;
            Msrp = invStoreQty.Product.Msrp;
            InitialPrice = invStoreQty.Product.InitialPrice;
            LastCost = invStoreQty.Product.LastCost;
            LastPrice = invStoreQty.Product.LastPrice;
            LastSold = invStoreQty.LastSold;
            LastRcvd = invStoreQty.LastRcvd;
            IsOrderable = invStoreQty.IsOrderable;
            InboundTransitQty = invStoreQty.InboundTransitQty;
            OutboundTransitQty = invStoreQty.OutboundTransitQty;
            AllocatedLayawayQty = invStoreQty.AllocatedLayawayQty;
            AllocatedSalesOrderQty = invStoreQty.AllocatedSalesOrderQty;
            AllocatedTransferQty = invStoreQty.AllocatedTransferQty;
            AllocatedWebOrderQty = invStoreQty.AllocatedWebOrderQty;
            // The first test reads the Min property, which was set just above from the same
            // source, so Min must be assigned before this line. Example: Min 10 and StoreQuantity
            // 4 give 6; StoreQuantity 12 gives 0; Min 0 or less gives 0 whatever is on hand.
            FillToMinQty = Min <= 0 ? 0 : invStoreQty.Min < invStoreQty.StoreQuantity ? 0 : invStoreQty.Min - invStoreQty.StoreQuantity;
            // Same rule for the upper level: Max 20 with StoreQuantity 4 gives 16, and any
            // StoreQuantity above Max gives 0.
            FillToMaxQty = Max <= 0 ? 0 : invStoreQty.Max < invStoreQty.StoreQuantity ? 0 : invStoreQty.Max - invStoreQty.StoreQuantity;
            UseStorePrice = invStoreQty.UseStorePrice;
            CatalogPrice = invStoreQty.Product.Price;
            AverageCost = invStoreQty.Product.AverageCost;
            MinAdvertisedPrice = invStoreQty.Product.MinAdvertisedPrice;
            WholesalePrice = invStoreQty.Product.WholesalePrice;
            MfgPartNum = invStoreQty.Product.MfgPartNum;
            // Null bin text becomes an empty string, so bound views receive a non-null value.
            BinInfo = invStoreQty.BinInfo ?? string.Empty;
        }

        /// <summary>
        /// Builds a stored row from a flat view record, so no navigation properties are needed.
        /// Category, Brand, LastSold, LastRcvd, Notes and BinInfo are not set here and keep their
        /// defaults.
        /// </summary>
        public InvStoreQtyViewModel(viewInvStoreQty viewInvStoreQty)
        {
            IsNew = false;
            Id = viewInvStoreQty.Id;
            ProductId = viewInvStoreQty.ProductId;
            Sku = viewInvStoreQty.Sku;
            SkuExtended = viewInvStoreQty.SkuExtended;
            // The extra descriptions and the eight user-defined text fields are copied in a single
            // line; only this constructor and the stock-level one fill them.
            Description = viewInvStoreQty.Description;Description2 = viewInvStoreQty.Description2;Description3 = viewInvStoreQty.Description3;Description4 = viewInvStoreQty.Description4;Udf1 = viewInvStoreQty.Udf1;Udf2 = viewInvStoreQty.Udf2;Udf3 = viewInvStoreQty.Udf3;Udf4 = viewInvStoreQty.Udf4;Udf5 = viewInvStoreQty.Udf5;Udf6 = viewInvStoreQty.Udf6;Udf7 = viewInvStoreQty.Udf7;Udf8 = viewInvStoreQty.Udf8;
			Size1Description = viewInvStoreQty.Size1Description;
            Size1 = viewInvStoreQty.Size1;
            Size2Description = viewInvStoreQty.Size2Description;
            Size2 = viewInvStoreQty.Size2;
            Color = viewInvStoreQty.Color;
            Department = viewInvStoreQty.Department;
            StoreQuantity = viewInvStoreQty.StoreQuantity;
            // The view supplies both the whole-number and UOM on-hand values, and IsUOM below
            // chooses which one StoreQuantity_Decimal reports.
            UOMStoreQty = viewInvStoreQty.UOMStoreQty;
            Defective = viewInvStoreQty.DeffectiveQuantity;
            OnOrderQty = viewInvStoreQty.OnOrderQty;
            IsUOM = viewInvStoreQty.IsUOM;
            Min = viewInvStoreQty.Min;
            Max = viewInvStoreQty.Max;
            InvGroupId = viewInvStoreQty.InvGroupId;
            InvGroupName = viewInvStoreQty.InvGroupName;
            ModifyDate = viewInvStoreQty.ModifyDate;
            StorePrice = viewInvStoreQty.StorePrice;
            IsOrderable = viewInvStoreQty.IsOrderable;
            InboundTransitQty = viewInvStoreQty.InboundTransitQty;
            OutboundTransitQty = viewInvStoreQty.OutboundTransitQty;
            AllocatedLayawayQty = viewInvStoreQty.AllocatedLayawayQty;
            AllocatedSalesOrderQty = viewInvStoreQty.AllocatedSalesOrderQty;
            AllocatedTransferQty = viewInvStoreQty.AllocatedTransferQty;
            AllocatedWebOrderQty = viewInvStoreQty.AllocatedWebOrderQty;
            // Uses the same rule as the entity constructor and depends on Min already being set
            // above; Min 5 with StoreQuantity 2 gives 3.
            FillToMinQty = Min <= 0 ? 0 : viewInvStoreQty.Min < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Min - viewInvStoreQty.StoreQuantity;
            FillToMaxQty = Max <= 0 ? 0 : viewInvStoreQty.Max < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Max - viewInvStoreQty.StoreQuantity;
            UseStorePrice = viewInvStoreQty.UseStorePrice;
            CatalogPrice = viewInvStoreQty.CatalogPrice;
            AverageCost = viewInvStoreQty.AverageCost;
            LastCost = viewInvStoreQty.LastCost;
            MinAdvertisedPrice = viewInvStoreQty.MinAdvertisedPrice;
            WholesalePrice = viewInvStoreQty.WholesalePrice;
            PrimaryVendor = viewInvStoreQty.PrimaryVendor;
            MfgPartNum = viewInvStoreQty.MfgPartNum;
		}

		/// <summary>
		/// Builds a stored row from a stock-level record. Transit and allocation quantities are not
		/// read from it.
		/// </summary>
		public InvStoreQtyViewModel(viewInventoryStockLevel viewInvStoreQty)
		{
			IsNew = false;
			Id = viewInvStoreQty.Id;
			ProductId = viewInvStoreQty.ProductId;
			Sku = viewInvStoreQty.Sku;
			SkuExtended = viewInvStoreQty.SkuExtended;
			Description = viewInvStoreQty.Description;
			Description2 = viewInvStoreQty.Description2;
			Description3 = viewInvStoreQty.Description3;
			Description4 = viewInvStoreQty.Description4;
			Udf1 = viewInvStoreQty.Udf1;
			Udf2 = viewInvStoreQty.Udf2;
			Udf3 = viewInvStoreQty.Udf3;
			Udf4 = viewInvStoreQty.Udf4;
			Udf5 = viewInvStoreQty.Udf5;
			Udf6 = viewInvStoreQty.Udf6;
			Udf7 = viewInvStoreQty.Udf7;
			Udf8 = viewInvStoreQty.Udf8;
			Size1Description = viewInvStoreQty.Size1Description;
			Size1 = viewInvStoreQty.Size1;
			Size2Description = viewInvStoreQty.Size2Description;
			Size2 = viewInvStoreQty.Size2;
			Color = viewInvStoreQty.Color;
			Department = viewInvStoreQty.Department;
			Category = viewInvStoreQty.Category;
			StoreQuantity = viewInvStoreQty.StoreQuantity;
			Defective = viewInvStoreQty.DeffectiveQuantity;
			OnOrderQty = viewInvStoreQty.OnOrderQty;
			Min = viewInvStoreQty.Min;
			Max = viewInvStoreQty.Max;
			// The source names this column InvGroupid with a lower-case "id".
			InvGroupId = viewInvStoreQty.InvGroupid;
			InvGroupName = viewInvStoreQty.InvGroupName;
			// Stamped with the local clock at construction, not read from the record, so two rows
			// built moments apart carry different times.
			ModifyDate = DateTime.Now;
			StorePrice = viewInvStoreQty.StorePrice;
			// Always orderable for rows built this way, regardless of any value in the record.
			IsOrderable = true;
			// All transit and allocated counts are set to zero, so the _Decimal transit members
			// report zero unless IsUOM is true and a caller sets the UOM counts.
			InboundTransitQty = 0; 
			OutboundTransitQty = 0;
			AllocatedLayawayQty = 0;
			AllocatedSalesOrderQty = 0;
			AllocatedTransferQty = 0;
			AllocatedWebOrderQty = 0;
			// Same fill rule as the other constructors; Min 8 with StoreQuantity 8 gives 0,
			// because Min is not less than the quantity and the difference is zero.
			FillToMinQty = Min <= 0 ? 0 : viewInvStoreQty.Min < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Min - viewInvStoreQty.StoreQuantity;
			FillToMaxQty = Max <= 0 ? 0 : viewInvStoreQty.Max < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Max - viewInvStoreQty.StoreQuantity;
			UseStorePrice = viewInvStoreQty.UseStorePrice;
			CatalogPrice = viewInvStoreQty.CatalogPrice;
			AverageCost = viewInvStoreQty.AverageCost;
			LastCost = viewInvStoreQty.LastCost;
			MinAdvertisedPrice = viewInvStoreQty.MinAdvertisedPrice;
			WholesalePrice = viewInvStoreQty.WholesalePrice;
			PrimaryVendor = viewInvStoreQty.PrimaryVendor;
			LastSold = viewInvStoreQty.LastSold;
			LastRcvd = viewInvStoreQty.LastRcvd;
			IsUOM = viewInvStoreQty.IsUOM;
			UOMStoreQty = viewInvStoreQty.UOMStoreQty;
			MfgPartNum = viewInvStoreQty.MfgPartNum;
			Notes = viewInvStoreQty.Notes;
			NotesInternal = viewInvStoreQty.NotesInternal;
			// Null bin text becomes an empty string here as well.
			BinInfo = viewInvStoreQty.BinInfo ?? string.Empty;
		}

		/// <summary>
		/// Builds a row from a product-detail record that carries both whole and UOM quantities. It
		/// does not set IsUOM, so IsUOM stays false and the _Decimal members report the
		/// whole-number values.
		/// </summary>
		public InvStoreQtyViewModel(viewInvStoreQtyProductDetail viewInvStoreQty)
		{
			IsNew = false;
			// Here the row Id comes from InvStoreQtyId, because the record's own Id is the
			// product's id, used on the next line.
			Id = viewInvStoreQty.InvStoreQtyId;
			ProductId = viewInvStoreQty.Id;
			Sku = viewInvStoreQty.Sku;
			SkuExtended = viewInvStoreQty.SkuExtended;
			Description = viewInvStoreQty.Description;
			Size1 = viewInvStoreQty.Size1;
			Size2 = viewInvStoreQty.Size2;
			Color = viewInvStoreQty.Color;
			InvGroupId = viewInvStoreQty.InvGroupId;
			// The group name is taken from the record's StoreName column.
			InvGroupName = viewInvStoreQty.StoreName;
			ModifyDate = viewInvStoreQty.ModifyDate;
			IsOrderable = viewInvStoreQty.IsOrderable;
			StoreQuantity = viewInvStoreQty.StoreQuantity;
			Defective = viewInvStoreQty.DefectiveQty;
			OnOrderQty = viewInvStoreQty.OnOrderQty;
			InboundTransitQty = viewInvStoreQty.InboundTransitQty; 
			OutboundTransitQty = viewInvStoreQty.OutboundTransitQty;
			AllocatedSalesOrderQty = viewInvStoreQty.AllocatedSalesOrderQty;
			AllocatedTransferQty = viewInvStoreQty.AllocatedTransferQty;
			AllocatedWebOrderQty = viewInvStoreQty.AllocatedWebOrderQty;
			AllocatedWorkOrderQty = viewInvStoreQty.AllocatedWorkOrderQty;
			// The record's UOMStoreQty goes into UOMQty, not UOMStoreQty, so StoreQuantity_Decimal
			// does not see it.
			UOMQty = viewInvStoreQty.UOMStoreQty;
			UOM_DefectiveQty = viewInvStoreQty.UOMDefectiveQty;
			UOMOnOrderQty = viewInvStoreQty.UOMOnOrderQty;
			UOM_InboundQty = viewInvStoreQty.UOMInboundTransitQty;
			UOM_OutboundQty = viewInvStoreQty.UOMOutboundTransitQty;
			UOM_AllocatedSO = viewInvStoreQty.UOMAllocatedForSOQty;
			UOM_AllocatedTransferQty = viewInvStoreQty.UOMAllocatedForTransferQty;
			UOM_AllocatedForWebOrder = viewInvStoreQty.UOMAllocatedForWebOrder;
			UOM_AllocatedForWorkOrder = viewInvStoreQty.UOMAllocatedForWorkOrder;
			Min = viewInvStoreQty.Min;
			Max = viewInvStoreQty.Max;
			FillToMinQty = Min <= 0 ? 0 : viewInvStoreQty.Min < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Min - viewInvStoreQty.StoreQuantity;
			FillToMaxQty = Max <= 0 ? 0 : viewInvStoreQty.Max < viewInvStoreQty.StoreQuantity ? 0 : viewInvStoreQty.Max - viewInvStoreQty.StoreQuantity;
			// Decimal variant of the fill rule, with Min compared against the UOM on-hand
			// quantity. Example: Min 10 and UOMStoreQty 2.5 give 7.5; UOMStoreQty 12 gives 0m.
			UOM_FillToMinQty = Min <= 0 ? 0m : viewInvStoreQty.Min < viewInvStoreQty.UOMStoreQty ? 0m : viewInvStoreQty.Min - viewInvStoreQty.UOMStoreQty;
			UOM_FillToMaxQty = Max <= 0 ? 0m : viewInvStoreQty.Max < viewInvStoreQty.UOMStoreQty ? 0m : viewInvStoreQty.Max - viewInvStoreQty.UOMStoreQty;
		}


		/// <summary>
		/// Zero for rows from the product-based and copy constructors, since neither assigns it.
		/// </summary>
		public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Sku
        {
            get { return _sku; }
            set
            {
                _sku = value;
                NotifyPropertyChanged("Sku");
            }
        }
        public string SkuExtended
        {
            get { return _skuExtended; }
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
        }

		public string Description
		{
			get { return _description; }
			set
			{
				_description = value;
				NotifyPropertyChanged("Description");
			}
		}

		public string Description2
		{
			get => _description2;
			set
			{
				_description2 = value;
				NotifyPropertyChanged("Description2");
			}
		}

		public string Description3
		{
			get => _description3;
			set
			{
				_description3 = value;
				NotifyPropertyChanged("Description3");
			}
		}

		public string Description4
		{
			get => _description4;
			set
			{
				_description4 = value;
				NotifyPropertyChanged("Description4");
			}
		}
	
		public string Size1Description
        {
            get { return _size1Description; }
            set
            {
                _size1Description = value;
                NotifyPropertyChanged("Size1Description");
            }
        }
        public string Size1
        {
            get { return _size1; }
            set
            {
                _size1 = value;
                NotifyPropertyChanged("Size1");
            }
        }
        public string Size2Description
        {
            get { return _size2Description; }
            set
            {
                _size2Description = value;
                NotifyPropertyChanged("Size2Description");
            }
        }
        public string Size2
        {
            get { return _size2; }
            set
            {
                _size2 = value;
                NotifyPropertyChanged("Size2");
            }
        }

        public string Color
        {
            get { return _color; }
            set
            {
                _color = value;
                NotifyPropertyChanged("Color");
            }
        }

        public string Department
        {
            get { return _department; }
            set
            {
                _department = value;
                NotifyPropertyChanged("Department");
            }
        }
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
                NotifyPropertyChanged("Category");
            }
        }

        public string Brand
        {
            get { return _brand; }
            set
            {
                _brand = value;
                NotifyPropertyChanged("Brand");
            }
        }
        /// <summary>
        /// Whole-number on-hand count; changing it does not recompute FillToMinQty or FillToMaxQty,
        /// which are set only in the constructors.
        /// </summary>
        public int StoreQuantity
        {
            get { return _storeQuantity; }
            set
            {
                _storeQuantity = value;
                NotifyPropertyChanged("StoreQuantity");
            }
        }
        /// <summary>
        /// Exposed as Defective but backed by _defectiveQty, and the change notification uses the
        /// name "Defective".
        /// </summary>
        public int Defective
        {
            get { return _defectiveQty; }
            set
            {
                _defectiveQty = value;
                NotifyPropertyChanged("Defective");
            }
        }
        public bool UseStorePrice
        {
            get { return _useStorePrice; }
            set
            {
                _useStorePrice = value;
                NotifyPropertyChanged("UseStorePrice");
            }
        }

        public int OnOrderQty
        {
            get { return _onOrderQty; }
            set
            {
                _onOrderQty = value;
                NotifyPropertyChanged("OnOrderQty");
            }
        }

        /// <summary>
        /// Changing Min or Max after construction leaves the fill quantities at their earlier
        /// values.
        /// </summary>
        public int Min
        {
            get { return _min; }
            set
            {
                _min = value;
                NotifyPropertyChanged("Min");
            }
        }

        public int Max
        {
            get { return _max; }
            set
            {
                _max = value;
                NotifyPropertyChanged("Max");
            }
        }
        public decimal AverageCost
        {
            get { return _averageCost; }
            set
            {
                _averageCost = value;
                NotifyPropertyChanged("AverageCost");
            }
        }

        public DateTime? LastSold
        {
            get { return _lastSold; }
            set
            {
                _lastSold = value;
                NotifyPropertyChanged("LastSold");
            }
        }
        public DateTime? LastRcvd
        {
            get { return _lastRcvd; }
            set
            {
                _lastRcvd = value;
                NotifyPropertyChanged("LastRcvd");
            }
        }
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }

		public string InvGroupName
		{
			get { return _invGroupName; }
			set
			{
				_invGroupName = value;
				NotifyPropertyChanged("InvGroupName");
			}
		}

		/// <summary>
		/// Filled from the source in the stored-data constructors and from the clock in the
		/// stock-level constructor.
		/// </summary>
		public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }

        /// <summary>
        /// Every constructor assigns this value, but the class itself does not consult
        /// UseStorePrice when computing ExtStorePrice.
        /// </summary>
        public decimal StorePrice
        {
            get { return _storePrice; }
            set
            {
                _storePrice = value;
                NotifyPropertyChanged("StorePrice");
            }
        }
        public decimal CatalogPrice
        {
            get { return _catalogPrice; }
            set
            {
                _catalogPrice = value;
                NotifyPropertyChanged("CatalogPrice");
            }
        }
        public decimal Msrp
        {
            get { return _msrp; }
            set
            {
                _msrp = value;
                NotifyPropertyChanged("Msrp");
            }
        }
        public decimal InitialPrice
        {
            get { return _initialPrice; }
            set
            {
                _initialPrice = value;
                NotifyPropertyChanged("InitialPrice");
            }
        }
        public decimal LastCost
        {
            get { return _lastCost; }
            set
            {
                _lastCost = value;
                NotifyPropertyChanged("LastCost");
            }
        }
        public decimal LastPrice
        {
            get { return _lastPrice; }
            set
            {
                _lastPrice = value;
                NotifyPropertyChanged("LastPrice");
            }
        }
        public decimal MinAdvertisedPrice
        {
            get { return _minAdvertisedPrice; }
            set
            {
                _minAdvertisedPrice = value;
                NotifyPropertyChanged("MinAdvertisedPrice");
            }
        }
        public decimal WholesalePrice
        {
            get { return _wholesalePrice; }
            set
            {
                _wholesalePrice = value;
                NotifyPropertyChanged("WholesalePrice");
            }
        }

        public string MfgPartNum
        {
            get => _mfgPartNum;
            set
            {
                _mfgPartNum = value;
                NotifyPropertyChanged("MfgPartNum");
            }
        }

        public string Udf1
        {
            get => _udf1;
            set
            {
                _udf1 = value;
                NotifyPropertyChanged("Udf1");
            }
        }

        public string Udf2
        {
            get => _udf2;
            set
            {
                _udf2 = value;
                NotifyPropertyChanged("Udf2");
            }
        }

        public string Udf3
        {
            get => _udf3;
            set
            {
                _udf3 = value;
                NotifyPropertyChanged("Udf3");
            }
        }

        public string Udf4
        {
            get => _udf4;
            set
            {
                _udf4 = value;
                NotifyPropertyChanged("Udf4");
            }
        }

        public string Udf5
        {
            get => _udf5;
            set
            {
                _udf5 = value;
                NotifyPropertyChanged("Udf5");
            }
        }

        public string Udf6
        {
            get => _udf6;
            set
            {
                _udf6 = value;
                NotifyPropertyChanged("Udf6");
            }
        }

        public string Udf7
        {
            get => _udf7;
            set
            {
                _udf7 = value;
                NotifyPropertyChanged("Udf7");
            }
        }

        public string Udf8
        {
            get => _udf8;
            set
            {
                _udf8 = value;
                NotifyPropertyChanged("Udf8");
            }
        }

        /// <summary>
        /// The copy, entity and stock-level constructors turn a null source into an empty string;
        /// the others leave it unset.
        /// </summary>
        public string BinInfo
        {
            get => _binInfo;
            set { _binInfo = value; NotifyPropertyChanged("BinInfo"); }
        }

        public long ProductId
        {
            get { return _productId; }
            set
            {
                _productId = value;
                NotifyPropertyChanged("ProductId");
            }
        }

        public bool IsOrderable
        {
            get { return _isOrderable; }
            set
            {
                _isOrderable = value;
                NotifyPropertyChanged("IsOrderable");
            }
        }

        public int InboundTransitQty
        {
            get { return _inboundTransitQty; }
            set
            {
                _inboundTransitQty = value;
                NotifyPropertyChanged("InboundTransitQty");
            }
        }

        public int OutboundTransitQty
        {
            get { return _outboundTransitQty; }
            set
            {
                _outboundTransitQty = value;
                NotifyPropertyChanged("OutboundTransitQty");
            }
        }

        public int AllocatedTransferQty
        {
            get { return _allocatedTransferQty; }
            set
            {
                _allocatedTransferQty = value;
                NotifyPropertyChanged("AllocatedTransferQty");
            }
        }

        public int AllocatedSalesOrderQty
        {
            get { return _allocatedSalesOrderQty; }
            set
            {
                _allocatedSalesOrderQty = value;
                NotifyPropertyChanged("AllocatedSalesOrderQty");
            }
        }

        public int AllocatedLayawayQty
        {
            get { return _allocatedLayawayQty; }
            set
            {
                _allocatedLayawayQty = value;
                NotifyPropertyChanged("AllocatedLayawayQty");
            }
        }

        public int AllocatedWebOrderQty
        {
            get { return _allocatedWebOrderQty; }
            set
            {
                _allocatedWebOrderQty = value;
                NotifyPropertyChanged("AllocatedWebOrderQty");
            }
        }

        public int AllocatedWorkOrderQty
        {
            get { return _allocatedWorkOrderQty; }
            set
            {
                _allocatedWorkOrderQty = value;
                NotifyPropertyChanged("AllocatedWorkOrderQty");
            }
        }

        /// <summary>
        /// Quantity needed to bring stock up to Min, computed in the constructors as Min minus
        /// on-hand when positive, otherwise 0.
        /// </summary>
        public int? FillToMinQty
        {
            get { return _fillToMinQty; }
            set
            {
                _fillToMinQty = value;
                NotifyPropertyChanged("FillToMinQty");
            }
        }

        /// <summary>
        /// Quantity needed to bring stock up to Max, using the same rule as FillToMinQty with Max
        /// in place of Min.
        /// </summary>
        public int? FillToMaxQty
        {
            get { return _fillToMaxQty; }
            set
            {
                _fillToMaxQty = value;
                NotifyPropertyChanged("FillToMaxQty");
            }
        }

        public string PrimaryVendor
        {
            get { return _primaryVendor; }
            set
            {
                _primaryVendor = value;
                NotifyPropertyChanged("PrimaryVendor");
            }
        }

		/// <summary>
		/// Chooses between the whole-number and UOM values in every _Decimal member below.
		/// </summary>
		public bool IsUOM
		{
			get => _isUOM;
			set { _isUOM = value; NotifyPropertyChanged(nameof(IsUOM)); }
		}

		/// <summary>
		/// Filled only by the product-detail constructor; none of the computed members read it.
		/// </summary>
		public decimal UOMQty
		{
			get => _uomQty;
			set { _uomQty = value; NotifyPropertyChanged(nameof(UOMQty)); }
		}

		/// <summary>
		/// Read by StoreQuantity_Decimal when IsUOM is true; the view-based and stock-level
		/// constructors set it.
		/// </summary>
		public decimal UOMStoreQty
		{
			get => _uomStoreQty;
			set { _uomStoreQty = value; NotifyPropertyChanged(nameof(UOMStoreQty)); }
		}

		public decimal UOMOnOrderQty
		{
			get => _uomOnOrderQty;
			set { _uomOnOrderQty = value; NotifyPropertyChanged(nameof(UOMOnOrderQty)); }
		}

		/// <summary>
		/// Read by no member of this class and set by no constructor; it is separate from
		/// UOM_DefectiveQty.
		/// </summary>
		public decimal UOMDefectiveQty
		{
			get => _uomDefectiveQTy;
			set { _uomDefectiveQTy = value; NotifyPropertyChanged(nameof(UOMDefectiveQty)); }
		}

		public decimal UOMAllocatedForSo
		{
			get => _uomAllocatedForSo;
			set { _uomAllocatedForSo = value; NotifyPropertyChanged(nameof(UOMAllocatedForSo)); }
		}

		public decimal UOMInboundTransitQty
		{
			get => _uomInboundTransitQty;
			set { _uomInboundTransitQty = value; NotifyPropertyChanged(nameof(UOMInboundTransitQty)); }
		}

		public decimal UOMOutboundTransitQty
		{
			get => _uomOutboundTransitQty;
			set { _uomOutboundTransitQty = value; NotifyPropertyChanged(nameof(UOMOutboundTransitQty)); }
		}

		/// <summary>
		/// Only the stock-level constructor fills Notes and NotesInternal.
		/// </summary>
		public string Notes
		{
			get => _notes;
			set
			{
				_notes = value;
				NotifyPropertyChanged(nameof(Notes));
			}
		}

		public string NotesInternal
		{
			get => _notesInternal;
			set
			{
				_notesInternal = value;
				NotifyPropertyChanged(nameof(NotesInternal));
			}
		}


		#region UOM 
		/// <summary>
		/// The UOM_ decimals below are filled only by the product-detail constructor, and the
		/// _Decimal members do not read them.
		/// </summary>
		public decimal UOM_DefectiveQty   // Factor by Defective Qty
		{
            get { return _uomDefectiveQty; }
            set { _uomDefectiveQty = value;  NotifyPropertyChanged("UOM_DefectiveQty"); }
        }

        public decimal UOM_OutboundQty       // Factor by Outbound Transit Qty
		{
            get { return _uomOutboundQty; }
            set { _uomOutboundQty = value; NotifyPropertyChanged("UOM_OutboundQty"); }
        }

        public decimal UOM_InboundQty
        {
            get { return _uomInboundQty; }
            set
            {
				_uomInboundQty = value; 
				NotifyPropertyChanged("UOM_InboundQty");
            }
        }

        /// <summary>
        /// Separate from UOMAllocatedForSo, which AllocatedForSo_decimal reads instead.
        /// </summary>
        public decimal UOM_AllocatedSO
        {
            get { return _uomAllocatedSOQty; }
            set
            {
	            _uomAllocatedSOQty = value;
				NotifyPropertyChanged("UOM_AllocatedSO");
            }
        }

        public decimal UOM_AllocatedTransferQty 
		{ 
			get => _uom_AllocatedTransferQty; 
			set 
			{  
				_uom_AllocatedTransferQty = value; 
				NotifyPropertyChanged(nameof(UOM_AllocatedTransferQty));
			} 
		}
		public decimal UOM_AllocatedForWebOrder
		{
			get => _uom_AllocatedForWebOrder;
			set
			{
				_uom_AllocatedForWebOrder = value;
				NotifyPropertyChanged(nameof(UOM_AllocatedForWebOrder));
			}
		}
		public decimal UOM_AllocatedForWorkOrder 
		{
			get => _uom_AllocatedForWorkOrder;
			set
			{
				_uom_AllocatedForWorkOrder = value;
				NotifyPropertyChanged(nameof(UOM_AllocatedForWorkOrder));
			}
		}
		/// <summary>
		/// Holds the decimal result computed in the product-detail constructor; the other
		/// constructors leave it and UOM_FillToMaxQty at 0m.
		/// </summary>
		public decimal UOM_FillToMinQty
		{
			get => _uom_FillToMinQty;
			set
			{
				_uom_FillToMinQty = value;
				NotifyPropertyChanged(nameof(UOM_FillToMinQty));
			}
		}
		public decimal UOM_FillToMaxQty
		{
			get => _uom_FillToMaxQty;
			set
			{
				_uom_FillToMaxQty = value;
				NotifyPropertyChanged(nameof(UOM_FillToMaxQty));
			}
		}

		#endregion
		/// <summary>
		/// The extended figures have no setter and raise no notification of their own. Example:
		/// AverageCost 2.50 with IsUOM false and StoreQuantity 4 gives 10.00.
		/// </summary>
		public decimal ExtAverageCost => AverageCost * StoreQuantity_Decimal;

		public decimal ExtCatalogPrice => CatalogPrice * StoreQuantity_Decimal;

		public decimal ExtStorePrice => StorePrice * StoreQuantity_Decimal;

		/// <summary>
		/// Margin on the whole on-hand quantity: with CatalogPrice 5.00, AverageCost 2.50 and 4
		/// units, 20.00 minus 10.00 gives 10.00.
		/// </summary>
		public decimal MarginAmount => ExtCatalogPrice - ExtAverageCost;

		/// <summary>
		/// With IsUOM true this reads UOMStoreQty, for example 2.5; otherwise it widens the int
		/// StoreQuantity to decimal.
		/// </summary>
		public decimal StoreQuantity_Decimal =>  IsUOM ? UOMStoreQty : StoreQuantity;   
		/// <summary>
		/// The UOM branch reads UOMOnOrderQty, which only the product-detail constructor sets, and
		/// that constructor leaves IsUOM false.
		/// </summary>
		public decimal OnOrderQty_Decimal => IsUOM ? UOMOnOrderQty : OnOrderQty;
		
		/// <summary>
		/// The UOM branch reads UOMAllocatedForSo, which no constructor sets, so it is 0 unless a
		/// caller assigns it.
		/// </summary>
		public decimal AllocatedForSo_decimal => IsUOM ? UOMAllocatedForSo : AllocatedSalesOrderQty;
		
		/// <summary>
		/// Same selection for the transit counts; UOMInboundTransitQty and UOMOutboundTransitQty
		/// are set by no constructor, so with IsUOM true they read 0 unless assigned.
		/// </summary>
		public decimal InboundTransitQty_Decimal =>    IsUOM ? UOMInboundTransitQty : InboundTransitQty;
		public decimal OutboundTransitQty_Decimal =>   IsUOM ? UOMOutboundTransitQty : OutboundTransitQty;


	}
}
