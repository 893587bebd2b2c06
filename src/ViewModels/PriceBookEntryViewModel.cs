/*
 * Wraps one customer price-book row for data binding, built from one of four sources: a joined
 * price-book view row, a stored price-book entity with its product, or a product row from either
 * of two product views for a customer that has no entry yet. Each settable property stores its
 * value and raises a change notification under its own name. Read-only members derive margin and
 * markup fractions from the customer price and the two costs, guarding each division against zero.
 * A further member compares the current customer price with the one captured at load to tell
 * whether it was edited.
 */
using System;
using RT2_5.Models;
namespace EntityServices.ViewModels
{
    public class PriceBookEntryViewModel : BaseViewModel
    {
        /// <summary>
        /// Customer price captured at load for PriceHasChanged. Only the view-row constructor
        /// assigns it; the other three constructors leave it at 0, so for those entries the
        /// comparison is made against zero.
        /// </summary>
        private decimal _origPriceWhenLoaded;
        private long _id;
        private long _productId;
        private string _sku;
        private string _skuextended;
        private string _description;
        private string _description2;
        private string _description3;
        private string _description4;
        private string _size1;
        private string _size2;
        private string _color;
        private decimal _customerPrice;
        private decimal _calculatedPrice;
        private string _primaryVendorItemNum;
        private DateTime _modifyDate;
        private long _customerCode;
        private decimal _averageCost;
        private decimal _lastCost;
        private bool _remove;
        private decimal _catalogPrice;
        private decimal _percentOffCatalog;
        private bool _usePercentCalc;

        /// <summary>
        /// Loads an existing entry from the joined view row; the catalog price comes from the
        /// caller rather than from the row. A null CalculatedPrice or PercentOffCatalog falls back
        /// to 0.
        /// </summary>
        public PriceBookEntryViewModel(viewCustomerPriceBook viewCustomerPriceBook,decimal catalogPrice)
        {
            Id = viewCustomerPriceBook.Id;
            ProductId = viewCustomerPriceBook.ProductId;
            CustomerCode = viewCustomerPriceBook.CustomerCode;
            Sku = viewCustomerPriceBook.Sku;
            SkuExtended = viewCustomerPriceBook.SkuExtended;
            Description = viewCustomerPriceBook.Description;
            Description2 = viewCustomerPriceBook.Description2;
            Description3 = viewCustomerPriceBook.Description3;
            Description4 = viewCustomerPriceBook.Description4;
            Size1 = viewCustomerPriceBook.Size1;
            Size2 = viewCustomerPriceBook.Size2;
            Color = viewCustomerPriceBook.Color;
            // Captured from the same value that CustomerPrice receives below, so PriceHasChanged
            // starts out false for an entry built here.
            _origPriceWhenLoaded = viewCustomerPriceBook.CustomerPrice;
            PrimaryVendorItemNum = viewCustomerPriceBook.PrimaryVendorItemNum;
            ModifyDate = viewCustomerPriceBook.PriceBoodModifyDate;
            LastCost = viewCustomerPriceBook.LastCost;
            AverageCost = viewCustomerPriceBook.AverageCost;
            CatalogPrice = catalogPrice;
            CustomerPrice = viewCustomerPriceBook.CustomerPrice;
            CalculatedPrice = viewCustomerPriceBook.CalculatedPrice ?? 0m;
            UsePercentCalc = viewCustomerPriceBook.UsePercentCalc;
            var _pocat = viewCustomerPriceBook.PercentOffCatalog ?? 0;
            PercentOffCatalog = _pocat;
            IsNew = false;
        }

        /// <summary>
        /// Loads an existing entry from the stored entity. Every product field is read through
        /// priceBook.Product, so that navigation must be non-null or this throws
        /// NullReferenceException. CalculatedPrice is not set here and stays 0, and the catalog
        /// price is taken from Product.Price.
        /// </summary>
        public PriceBookEntryViewModel(CustomerPriceBook priceBook)
        {
            Id = priceBook.Id;
            ProductId = priceBook.ProductId;
            Sku = priceBook.Product.Sku;
            SkuExtended = priceBook.Product.SkuExtended;
            Description = priceBook.Product.Description;
            Description2 = priceBook.Product.Description2;
            Description3 = priceBook.Product.Description3;
            Description4 = priceBook.Product.Description4;
            Size1 = priceBook.Product.Size1;
            Size2 = priceBook.Product.Size2;
            Color = priceBook.Product.Color;
            CustomerPrice = priceBook.CustomerPrice;
            PrimaryVendorItemNum = priceBook.Product.PrimaryVendorItemNum;
            ModifyDate = priceBook.ModifyDate;
            CustomerCode = priceBook.CustomerCode;
            LastCost = priceBook.Product.LastCost;
            AverageCost = priceBook.Product.AverageCost;
            CatalogPrice = priceBook.Product.Price;
            var _pocat = priceBook.PercentOffCatalog ?? 0;
            PercentOffCatalog = _pocat;
            UsePercentCalc = priceBook.UsePercentCalc;
            IsNew = false;
        }

        /// <summary>
        /// Starts an entry for a product the customer has no price for yet. Id is -1, and the
        /// customer price begins equal to the catalog price. PercentOffCatalog, UsePercentCalc,
        /// CalculatedPrice and ModifyDate keep their defaults, and a null LastCost becomes 0.
        /// </summary>
        public PriceBookEntryViewModel(viewProductCatalog product, long customerCode)
        {
            Id = -1;
            ProductId = product.Id;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            CustomerPrice = product.CatalogPrice;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            CustomerCode = customerCode;
            LastCost = product.LastCost ?? 0;
            AverageCost = product.AverageCost;
            CatalogPrice = product.CatalogPrice;
            IsNew = true;
        }

        /// <summary>
        /// Works like the catalog-view constructor but takes a product row from the price-book
        /// view; LastCost is copied without a null fallback.
        /// </summary>
        public PriceBookEntryViewModel(viewProductPriceBook product, long customerCode)
        {
            Id = -1;
            ProductId = product.Id;
            Sku = product.Sku;
            SkuExtended = product.SkuExtended;
            Description = product.Description;
            Description2 = product.Description2;
            Description3 = product.Description3;
            Description4 = product.Description4;
            Size1 = product.Size1;
            Size2 = product.Size2;
            Color = product.Color;
            CustomerPrice = product.CatalogPrice;
            PrimaryVendorItemNum = product.PrimaryVendorItemNum;
            CustomerCode = customerCode;
            LastCost = product.LastCost;
            AverageCost = product.AverageCost;
            CatalogPrice = product.CatalogPrice;
            IsNew = true;
        }

        /// <summary>
        /// Each setter raises its notification even when the value is unchanged. The computed
        /// members below raise none of their own, so bindings to them are not told when
        /// CustomerPrice or a cost changes.
        /// </summary>
        public long Id { get => _id; set { _id = value; NotifyPropertyChanged("Id"); } }
        public long ProductId { get => _productId; set { _productId = value; NotifyPropertyChanged("ProductId"); } }
        public string Sku { get => _sku; set { _sku = value; NotifyPropertyChanged("Sku"); } }
        public string SkuExtended { get => _skuextended; set { _skuextended = value; NotifyPropertyChanged("SkuExtended"); } }
        public string Description { get => _description; set { _description = value; NotifyPropertyChanged("Description"); } }
        public string Description2 { get => _description2; set { _description2 = value; NotifyPropertyChanged("Description2"); } }
        public string Description3 { get => _description3; set { _description3 = value; NotifyPropertyChanged("Description3"); } }
        public string Description4 { get => _description4; set { _description4 = value; NotifyPropertyChanged("Description4"); } }
        public string Size1 { get => _size1; set { _size1 = value; NotifyPropertyChanged("Size1"); } }
        public string Size2 { get => _size2; set { _size2 = value; NotifyPropertyChanged("Size2"); } }
        public string Color { get => _color; set { _color = value; NotifyPropertyChanged("Color"); } }
        public decimal CustomerPrice { get => _customerPrice; set { _customerPrice = value; NotifyPropertyChanged("CustomerPrice"); } }
        public decimal CalculatedPrice { get => _calculatedPrice; set { _calculatedPrice = value; NotifyPropertyChanged("CalculatedPrice"); } }
        public string PrimaryVendorItemNum { get => _primaryVendorItemNum; set { _primaryVendorItemNum = value; NotifyPropertyChanged("PrimaryVendorItemNum"); } }
        public DateTime ModifyDate { get => _modifyDate; set { _modifyDate = value; NotifyPropertyChanged("ModifyDate"); } }
        public long CustomerCode { get => _customerCode; set { _customerCode = value; NotifyPropertyChanged("CustomerCode"); } }
        public decimal AverageCost { get => _averageCost; set { _averageCost = value; NotifyPropertyChanged("AverageCost"); } }
        public decimal LastCost { get => _lastCost; set { _lastCost = value; NotifyPropertyChanged("LastCost"); } }
        public bool Remove { get => _remove; set { _remove = value; NotifyPropertyChanged("Remove"); } }
        public decimal CatalogPrice { get => _catalogPrice; set { _catalogPrice = value; NotifyPropertyChanged("CatalogPrice"); } }
        public decimal PercentOffCatalog { get => _percentOffCatalog; set { _percentOffCatalog = value; NotifyPropertyChanged("PercentOffCatalog"); } }
        public bool UsePercentCalc { get => _usePercentCalc; set { _usePercentCalc = value; NotifyPropertyChanged("UsePercentCalc"); } }

        /// <summary>
        /// Zero is replaced by one so the percentage members never divide by zero. With a zero cost
        /// the markup then equals the margin itself; for example, price 50 and cost 0 give a markup
        /// of 50.
        /// </summary>
        public decimal LastCost_DivideSafe { get => LastCost==decimal.Zero ? decimal.One : LastCost; }
        public decimal AverageCost_DivideSafe { get => AverageCost == decimal.Zero ? decimal.One : AverageCost; }

        public bool PriceHasChanged { get => _origPriceWhenLoaded != CustomerPrice; }

        public decimal CustomerPrice_DivideSafe { get => CustomerPrice == decimal.Zero ? decimal.One : CustomerPrice; }
        /// <summary>
        /// Results are fractions, not percents. For example, price 50 and last cost 40 give a
        /// margin of 10, a margin fraction of 10/50 = 0.2 and a markup of 10/40 = 0.25. At price 0
        /// the margin fraction is the raw margin, such as -40.
        /// </summary>
        public decimal LastCostMargin { get => CustomerPrice - LastCost; }
        public decimal LastCostMarginPerc { get => LastCostMargin/CustomerPrice_DivideSafe; }

        public decimal LastCostMarkupPerc { get => LastCostMargin / LastCost_DivideSafe; }

        /// <summary>
        /// Uses the same formulas as the last-cost members, with AverageCost in place of LastCost.
        /// </summary>
        public decimal AverageCostMargin { get => CustomerPrice - AverageCost; }
        public decimal AverageCostMarginPerc { get => AverageCostMargin / CustomerPrice_DivideSafe; }

        public decimal AverageCostMarkupPerc { get => AverageCostMargin / AverageCost_DivideSafe; }

    }
}
