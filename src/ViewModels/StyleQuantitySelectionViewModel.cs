/*
 * One size and color variant of a style, shown so a user can choose a quantity. It holds the
 * product id, SKU, description, sizes and color, store and company stock, on-order counts,
 * quantity sold in a range, and a min and max. The single constructor sets everything except
 * SelectedQty, which starts at 0 and is changed only through its setter. Every setter stores the
 * value and raises a change notification through BaseViewModel. The class does not check how the
 * quantities relate to each other.
 */
using System;
using System.ComponentModel;
using RT2_5.Models;


namespace EntityServices.ViewModels
{
    /// <summary>
    /// Each instance stands for one product id, and Size1, Size2 and Color tell apart the variants
    /// that share a Sku.
    /// </summary>
    public class StyleQuantitySelectionViewModel : BaseViewModel
    {
        #region Private Fields
        private String _size1;
        private String _size2;
        private String _color;
        private Int32 _storeQty;
        private Int32 _companyQty;
        private String _skuExtended;
        private Int64 _productId;
        private String _sku;
        private String _description;
        /// <summary>
        /// The only field the constructor leaves alone, so every variant starts with nothing
        /// selected.
        /// </summary>
        private Int32 _selectedQty;
        /// <summary>
        /// Only the count is held here; the date range it covers is not stored.
        /// </summary>
        private Int32 _qtySoldInRange;
        private Int32 _onOrderQty;
        private Int32 _companyOnOrderQty;
        private Int32 _min;
        private Int32 _max;
        #endregion

        #region Constructors

        /// <summary>
        /// Positional arguments must follow this parameter order, which puts description before sku
        /// and places storeQty, companyQty, qtySoldInRange, onOrderQty and companyOnOrderQty before
        /// min and max. Swapping two ints of the same type compiles silently.
        /// </summary>
        public StyleQuantitySelectionViewModel(Int64 productId, String description, String sku, String skuExtended, String size1, String size2, String color, Int32 storeQty, Int32 companyQty, Int32 qtySoldInRange, Int32 onOrderQty, Int32 companyOnOrderQty, Int32 min, Int32 max)
        {
            this.ProductId = productId;
            this.Sku = sku;
            this.SkuExtended = skuExtended;
            this.Description = description;
            this.Size1 = size1;
            this.Size2 = size2;
            this.Color = color;
            this.StoreQty = storeQty;
            this.CompanyQty = companyQty;
            this.QtySoldInRange = qtySoldInRange;
            this.OnOrderQty = onOrderQty;
            this.CompanyOnOrderQty = companyOnOrderQty;
            this.Min = min;
            this.Max = max;
        }
        public Int64 ProductId
        {
            get => _productId;
            set
            {
                _productId = value;
                NotifyPropertyChanged(nameof(ProductId));
            }
        }

        public String Sku
        {
            get => _sku;
            set
            {
                _sku = value;
                NotifyPropertyChanged(nameof(Sku));
            }
        }
        /// <summary>
        /// Kept alongside Sku as separate text; neither is built from the other here.
        /// </summary>
        public String SkuExtended
        {
            get => _skuExtended;
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged(nameof(SkuExtended));
            }
        }

        public String Description
        {
            get => _description;
            set
            {
                _description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        public String Size1
        {
            get => _size1;
            set
            {
                _size1 = value;
                NotifyPropertyChanged(nameof(Size1));
            }
        }

        public String Size2
        {
            get => _size2;
            set
            {
                _size2 = value;
                NotifyPropertyChanged(nameof(Size2));
            }
        }

        public String Color
        {
            get => _color;
            set
            {
                _color = value;
                NotifyPropertyChanged(nameof(Color));
            }
        }

        /// <summary>
        /// The store and company stock counts are stored as given; nothing here makes the company
        /// figure include the store figure.
        /// </summary>
        public Int32 StoreQty
        {
            get => _storeQty;
            set
            {
                _storeQty = value;
                NotifyPropertyChanged(nameof(StoreQty));
            }
        }

        public Int32 CompanyQty
        {
            get => _companyQty;
            set
            {
                _companyQty = value;
                NotifyPropertyChanged(nameof(CompanyQty));
            }
        }

        /// <summary>
        /// Not limited to Min and Max or to the stock counts, and negative values are accepted; any
        /// limits must be applied by the code that sets it.
        /// </summary>
        public Int32 SelectedQty
        {
            get => _selectedQty;
            set
            {
                _selectedQty = value;
                NotifyPropertyChanged(nameof(SelectedQty));
            }
        }

        public Int32 QtySoldInRange
        {
            get => _qtySoldInRange;
            set
            {
                _qtySoldInRange = value;
                NotifyPropertyChanged(nameof(QtySoldInRange));
            }
        }

        public Int32 OnOrderQty
        {
            get => _onOrderQty;
            set
            {
                _onOrderQty = value;
                NotifyPropertyChanged(nameof(OnOrderQty));
            }
        }
        
        public Int32 CompanyOnOrderQty
        {
            get => _companyOnOrderQty;
            set
            {
                _companyOnOrderQty = value;
                NotifyPropertyChanged(nameof(CompanyOnOrderQty));
            }
        }

        /// <summary>
        /// Min and Max are stored as passed in, with no check that Min is not greater than Max.
        /// </summary>
        public Int32 Min
        {
            get => _min;
            set
            {
                _min = value;
                NotifyPropertyChanged(nameof(Min));
            }
        }

        public Int32 Max
        {
            get => _max;
            set
            {
                _max = value;
                NotifyPropertyChanged(nameof(Max));
            }
        }

    }
        #endregion
}
