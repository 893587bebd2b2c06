/*
 * Wraps one viewProductBasic row as a bindable object. The constructor copies the row's id, SKU
 * fields, four descriptions, two sizes, color and vendor fields into properties. Each property
 * setter stores its value, then passes the property's own name to NotifyPropertyChanged from
 * BaseViewModel. The copy goes through the setters rather than the fields, so construction itself
 * issues twelve notifications, one per property. Later assignments notify the same way, with no
 * check on whether the value actually changed.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ProductBasicViewModel : BaseViewModel
    {
        /// <summary>
        /// These backing fields are written only by the setters below, so reading a field gives the
        /// last value passed to its property.
        /// </summary>
        private long _productId;
        private string _sku;
        private string _skuExtended;
        private string _description;
        private string _description2;
        private string _description3;
        private string _description4;
        private string _size1;
        private string _size2;
        private string _color;
        private string _primaryVendor;
        private string _primaryVendorItemNum;

        /// <summary>
        /// The row's Id becomes ProductId. Strings are copied as the references the row holds, so a
        /// null column stays null here instead of becoming an empty string. The argument must not
        /// be null, since the first line already reads from it.
        /// </summary>
        public ProductBasicViewModel(RT2_5.Models.viewProductBasic viewProductBasic)
        {
            ProductId = viewProductBasic.Id;
            Sku = viewProductBasic.Sku;
            SkuExtended = viewProductBasic.SkuExtended;
            Description = viewProductBasic.Description;
            Description2 = viewProductBasic.Description2;
            Description3 = viewProductBasic.Description3;
            Description4 = viewProductBasic.Description4;
            Size1 = viewProductBasic.Size1;
            Size2 = viewProductBasic.Size2;
            Color = viewProductBasic.Color;
            PrimaryVendor = viewProductBasic.PrimaryVendor;
            PrimaryVendorItemNum = viewProductBasic.PrimaryVendorItemNum;
        }

        public long ProductId
        {
            get { return _productId; }
            set
            {
                _productId = value;
                // This string must match the property name exactly, because it is the only link
                // between the setter and whatever listens for the change. If the property is
                // renamed and the literal is not, the notification keeps the old name.
                NotifyPropertyChanged("ProductId");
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
            get { return _description2; }
            set
            {
                _description2 = value;
                NotifyPropertyChanged("Description2");
            }
        }

        public string Description3
        {
            get { return _description3; }
            set
            {
                _description3 = value;
                NotifyPropertyChanged("Description3");
            }
        }

        public string Description4
        {
            get { return _description4; }
            set
            {
                _description4 = value;
                NotifyPropertyChanged("Description4");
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

        public string PrimaryVendor
        {
            get { return _primaryVendor; }
            set
            {
                _primaryVendor = value;
                NotifyPropertyChanged("PrimaryVendor");
            }
        }

        public string PrimaryVendorItemNum
        {
            get { return _primaryVendorItemNum; }
            set
            {
                _primaryVendorItemNum = value;
                NotifyPropertyChanged("PrimaryVendorItemNum");
            }
        }
    }
}
