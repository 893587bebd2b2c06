/*
 * Turns product rows from six sources into one bindable search-result shape: two catalog views, a
 * store-quantity view, a company search view and two procedure results. Each constructor copies
 * the fields its source offers and leaves the rest at their defaults: null strings, zero decimals
 * and false for IsUOM. Only the two richer constructors set IsUOM, StoreQty, AverageCost and a
 * starting Quantity of 1. So a zero StoreQty can mean either empty stock or a source that never
 * supplied one. Setters store the value, then pass their property name to NotifyPropertyChanged.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ProductSearchResultsViewModel : BaseViewModel
    {
        private long _id;
        private string _description;
        private string _description2;
        private string _description3;
        private string _descripiton4;
        private string _sku;
        private string _skuExtended;
        private decimal _price;
        private string _color;
        private string _size1;
        private string _size2;
        private string _primaryVendor;
        /// <summary>
        /// No constructor sets UDF1 through UDF8, so they stay null unless a caller assigns them
        /// after construction.
        /// </summary>
        private string _udf1;
        private string _udf2;
        private string _udf3;
        private string _udf4;
        private string _udf5;
        private string _udf6;
        private string _udf7;
        private string _udf8;
        private decimal _storeQty;
        private decimal _quantity;
        private bool _isUOM;
        private decimal _averageCost;

        /// <summary>
        /// With one argument, C# picks the single-parameter viewProductCatalog overload below
        /// instead of this one, because overload resolution prefers a candidate that needs no
        /// default argument. This constructor runs only when storeQty is passed explicitly, and
        /// only then are IsUOM, Quantity and AverageCost set.
        /// </summary>
        public ProductSearchResultsViewModel(viewProductCatalog product, decimal storeQty = 0M)
        {
            Id = product.Id;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Price = product.CatalogPrice;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            PrimaryVendor = product.PrimaryVendor;
            IsUOM = product.IsUOM;
            // Quantity starts at 1 here and in the procProductSearchResult constructor; every
            // other constructor leaves it at 0.
            Quantity = 1;
            StoreQty = storeQty;
            AverageCost = product.AverageCost;
        }

        public ProductSearchResultsViewModel(procProductSearchResult product)
        {
            Id = product.Id;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Price = product.CatalogPrice;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            PrimaryVendor = product.PrimaryVendor;
            IsUOM = product.IsUOM;
            Quantity = 1;
            // The stock figure depends on IsUOM. When IsUOM is true, UOMStoreQty is used and a
            // null becomes 0. When it is false, StoreQuantity is used, a null becomes 0 and the
            // result is converted to decimal. For example, IsUOM false with StoreQuantity 7 gives
            // StoreQty 7. IsUOM true with a null UOMStoreQty gives 0, even if StoreQuantity is 7.
            StoreQty = product.IsUOM ? (product.UOMStoreQty ?? 0) : (decimal)(product.StoreQuantity ?? 0);
            AverageCost = product.AverageCost;
        }

        /// <summary>
        /// Maps only the id, SKU, description, size, color, vendor and catalog price fields of a
        /// catalog row. IsUOM, StoreQty and AverageCost keep their defaults, and Quantity is 0.
        /// </summary>
        public ProductSearchResultsViewModel(viewProductCatalog product)
        {
            Id = product.Id;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Price = product.CatalogPrice;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            PrimaryVendor = product.PrimaryVendor;
        }



        public ProductSearchResultsViewModel(viewInvStoreQtyProductDetail product)
        {
            Id = product.Id;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            // The store price replaces the catalog price only when UseStorePrice is true;
            // otherwise CatalogPrice is used even if StorePrice holds a value. For example,
            // UseStorePrice true, StorePrice 9.99 and CatalogPrice 12.00 give a Price of 9.99.
            Price = product.UseStorePrice ? product.StorePrice : product.CatalogPrice;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            PrimaryVendor = product.PrimaryVendor;
        }

        /// <summary>
        /// Id comes from the row's ProductId, not from an Id column, and Price comes from its
        /// Price. PrimaryVendor is not copied and stays null.
        /// </summary>
        public ProductSearchResultsViewModel(viewCompanyProductSearch product)
        {
            Id = product.ProductId;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Price = product.Price;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
        }

        /// <summary>
        /// Leaves every property at its default, for callers that fill the object by assignment;
        /// each later assignment notifies.
        /// </summary>
        public ProductSearchResultsViewModel()
        {
        }

        /// <summary>
        /// Only Description is copied of the four description fields, and PrimaryVendor is not set.
        /// Description2 to Description4 and PrimaryVendor therefore stay null.
        /// </summary>
        public ProductSearchResultsViewModel(procSearchProducts product)
        {
            Id = product.Id;
            Description = product.Description;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            Price = product.CatalogPrice;
        }



        public long Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Description
        {
            get => _description;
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
            get => _descripiton4;
            set
            {
                _descripiton4 = value;
                NotifyPropertyChanged("Description4");
            }
        }

        public string Sku
        {
            get => _sku;
            set
            {
                _sku = value;
                NotifyPropertyChanged("Sku");
            }
        }

        public string SkuExtended
        {
            get => _skuExtended;
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
        }

        public decimal Price
        {
            get => _price;
            set
            {
                _price = value;
                NotifyPropertyChanged("Price");
            }
        }

        public string Color
        {
            get => _color;
            set
            {
                _color = value;
                NotifyPropertyChanged("Color");
            }
        }

        public string Size1
        {
            get => _size1;
            set
            {
                _size1 = value;
                NotifyPropertyChanged("Size1");
            }
        }

        public string Size2
        {
            get => _size2;
            set
            {
                _size2 = value;
                NotifyPropertyChanged("Size2");
            }
        }

        public string PrimaryVendor
        {
            get => _primaryVendor;
            set
            {
                _primaryVendor = value;
                NotifyPropertyChanged("PrimaryVendor");
            }
        }

        public string UDF1
        {
            get => _udf1;
            set
            {
                _udf1 = value;
                NotifyPropertyChanged("UDF1");
            }
        }

        public string UDF2
        {
            get => _udf2;
            set
            {
                _udf2 = value;
                NotifyPropertyChanged("UDF2");
            }
        }

        public string UDF3
        {
            get => _udf3;
            set
            {
                _udf3 = value;
                NotifyPropertyChanged("UDF3");
            }
        }

        public string UDF4
        {
            get => _udf4;
            set
            {
                _udf4 = value;
                NotifyPropertyChanged("UDF4");
            }
        }

        public string UDF5
        {
            get => _udf5;
            set
            {
                _udf5 = value;
                NotifyPropertyChanged("UDF5");
            }
        }

        public string UDF6
        {
            get => _udf6;
            set
            {
                _udf6 = value;
                NotifyPropertyChanged("UDF6");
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

        public string UDF8
        {
            get => _udf8;
            set
            {
                _udf8 = value;
                NotifyPropertyChanged("UDF8");
            }
        }

        public decimal StoreQty
        {
            get => _storeQty;
            set
            {
                _storeQty = value;
                NotifyPropertyChanged("StoreQty");
            }
        }

        /// <summary>
        /// Quantity is a decimal, so fractional amounts such as 1.5 can be held. No setter limits
        /// the range, so zero or negative values are stored as given.
        /// </summary>
        public decimal Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                NotifyPropertyChanged("Quantity");
            }
        }

        public bool IsUOM
        {
            get => _isUOM;
            set
            {
                _isUOM = value;
                NotifyPropertyChanged("IsUOM");
            }
        }

        public decimal AverageCost
        {
            get => _averageCost;
            set
            {
                _averageCost = value;
                NotifyPropertyChanged("AverageCost");
            }
        }
    }
}
