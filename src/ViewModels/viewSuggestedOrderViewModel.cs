/*
 * Wraps one suggested-order row from the RT2_5 model in a bindable object. The constructor copies
 * each of the source row's 23 values into a property of the same name. Each property setter stores
 * its value in a private field, then calls NotifyPropertyChanged from BaseViewModel with that
 * property's name. No reference to the source row is kept, so edits made through these properties
 * stay on this object. The source's nullable sales and fill quantities become plain integers on
 * the way in.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Acts as a snapshot of the row at construction time; refreshing it means building a new
    /// instance or setting properties one by one.
    /// </summary>
    public class viewSuggestedOrderViewModel : BaseViewModel
    {
        /// <summary>
        /// item must not be null: the first assignment dereferences it, so a null argument throws
        /// NullReferenceException before any property is set.
        /// </summary>
        public viewSuggestedOrderViewModel(global::RT2_5.Models.viewSuggestedOrder item)
        {
            // Assignments go through the public setters rather than the backing fields, so
            // building one instance raises a change notification for each property, in the order
            // written here.
            this.Id = item.Id;
            this.CompanyCode = item.CompanyCode;
            this.StoreName = item.StoreName;
            this.SkuExtended = item.SkuExtended;
            this.Description = item.Description;
            this.PrimaryVendor = item.PrimaryVendor;
            this.PrimaryVendorItemNum = item.PrimaryVendorItemNum;
            this.Department = item.Department;
            this.Category = item.Category;
            this.SubCategory = item.SubCategory;
            this.Size1 = item.Size1;
            this.Size2 = item.Size2;
            this.Color = item.Color;
            this.Inactive = item.Inactive;
            this.StoreQuantity = item.StoreQuantity;
            this.OnOrderQty = item.OnOrderQty;
            this.Min = item.Min;
            this.Max = item.Max;
            // GetValueOrDefault turns a missing value into 0: a null MtdSales gives 0 and 7 gives
            // 7. A consumer therefore cannot tell missing data from zero sales, and the same holds
            // for the four lines from here down.
            this.MtdSales = item.MtdSales.GetValueOrDefault();
            this.YtdSales = item.YtdSales.GetValueOrDefault();
            this.Last12 = item.Last12.GetValueOrDefault();
            // FillToMinQty and FillToMaxQty are taken as the source row supplies them; nothing
            // here derives them from StoreQuantity, OnOrderQty, Min or Max.
            this.FillToMinQty = item.FillToMinQty.GetValueOrDefault();
            this.FillToMaxQty = item.FillToMaxQty.GetValueOrDefault();
        }
        /// <summary>
        /// Every property below follows one pattern: a private backing field plus a setter that
        /// writes the field first and then notifies, so a listener reading the property during the
        /// notification sees the new value.
        /// </summary>
        private long _id;
        public long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                // The name is a string literal, so renaming the property without changing this
                // text notifies under a name that no longer matches. The setter also notifies when
                // the new value equals the old one.
                this.NotifyPropertyChanged("Id");
            }
        }

        private long _companyCode;
        public long CompanyCode
        {
            get
            {
                return this._companyCode;
            }
            set
            {
                this._companyCode = value;
                this.NotifyPropertyChanged("CompanyCode");
            }
        }

        private string _storeName;
        public string StoreName
        {
            get
            {
                return this._storeName;
            }
            set
            {
                this._storeName = value;
                this.NotifyPropertyChanged("StoreName");
            }
        }

        private string _skuExtended;
        public string SkuExtended
        {
            get
            {
                return this._skuExtended;
            }
            set
            {
                this._skuExtended = value;
                this.NotifyPropertyChanged("SkuExtended");
            }
        }

        private string _description;
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
                this.NotifyPropertyChanged("Description");
            }
        }

        private string _primaryVendor;
        public string PrimaryVendor
        {
            get
            {
                return this._primaryVendor;
            }
            set
            {
                this._primaryVendor = value;
                this.NotifyPropertyChanged("PrimaryVendor");
            }
        }

        private string _primaryVendorItemNum;
        public string PrimaryVendorItemNum
        {
            get
            {
                return this._primaryVendorItemNum;
            }
            set
            {
                this._primaryVendorItemNum = value;
                this.NotifyPropertyChanged("PrimaryVendorItemNum");
            }
        }

        private string _department;
        public string Department
        {
            get
            {
                return this._department;
            }
            set
            {
                this._department = value;
                this.NotifyPropertyChanged("Department");
            }
        }

        private string _category;
        public string Category
        {
            get
            {
                return this._category;
            }
            set
            {
                this._category = value;
                this.NotifyPropertyChanged("Category");
            }
        }

        /// <summary>
        /// The field is spelled _subcategory, but the notification literal in its setter uses the
        /// property's exact casing, SubCategory.
        /// </summary>
        private string _subcategory;
        public string SubCategory
        {
            get
            {
                return this._subcategory;
            }
            set
            {
                this._subcategory = value;
                this.NotifyPropertyChanged("SubCategory");
            }
        }

        private string _size1;
        public string Size1
        {
            get
            {
                return this._size1;
            }
            set
            {
                this._size1 = value;
                this.NotifyPropertyChanged("Size1");
            }
        }

        private string _size2;
        public string Size2
        {
            get
            {
                return this._size2;
            }
            set
            {
                this._size2 = value;
                this.NotifyPropertyChanged("Size2");
            }
        }

        private string _color;
        public string Color
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value;
                this.NotifyPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Inactive rows are kept and exposed only as this flag; nothing in this class skips or
        /// hides them.
        /// </summary>
        private bool _inactive;
        public bool Inactive
        {
            get
            {
                return this._inactive;
            }
            set
            {
                this._inactive = value;
                this.NotifyPropertyChanged("Inactive");
            }
        }

        private int _storeQuantity;
        public int StoreQuantity
        {
            get
            {
                return this._storeQuantity;
            }
            set
            {
                this._storeQuantity = value;
                this.NotifyPropertyChanged("StoreQuantity");
            }
        }

        private int _onOrderQty;
        public int OnOrderQty
        {
            get
            {
                return this._onOrderQty;
            }
            set
            {
                this._onOrderQty = value;
                this.NotifyPropertyChanged("OnOrderQty");
            }
        }

        private int _min;
        public int Min
        {
            get
            {
                return this._min;
            }
            set
            {
                this._min = value;
                this.NotifyPropertyChanged("Min");
            }
        }

        private int _max;
        public int Max
        {
            get
            {
                return this._max;
            }
            set
            {
                this._max = value;
                this.NotifyPropertyChanged("Max");
            }
        }

        /// <summary>
        /// MtdSales, YtdSales and Last12 are plain ints here even though the source values are
        /// nullable, because the constructor has already replaced null with 0.
        /// </summary>
        private int _mtdSales;
        public int MtdSales
        {
            get
            {
                return this._mtdSales;
            }
            set
            {
                this._mtdSales = value;
                this.NotifyPropertyChanged("MtdSales");
            }
        }

        private int _ytdSales;
        public int YtdSales
        {
            get
            {
                return this._ytdSales;
            }
            set
            {
                this._ytdSales = value;
                this.NotifyPropertyChanged("YtdSales");
            }
        }

        private int _last12;
        public int Last12
        {
            get
            {
                return this._last12;
            }
            set
            {
                this._last12 = value;
                this.NotifyPropertyChanged("Last12");
            }
        }

        private int _fillToMinQty;
        public int FillToMinQty
        {
            get
            {
                return this._fillToMinQty;
            }
            set
            {
                this._fillToMinQty = value;
                this.NotifyPropertyChanged("FillToMinQty");
            }
        }

        /// <summary>
        /// Adding a column means a new field, a property whose setter passes its own name literal,
        /// and a matching assignment in the constructor; without that assignment the new property
        /// stays at its type's default.
        /// </summary>
        private int _fillToMaxQty;
        public int FillToMaxQty
        {
            get
            {
                return this._fillToMaxQty;
            }
            set
            {
                this._fillToMaxQty = value;
                this.NotifyPropertyChanged("FillToMaxQty");
            }
        }
    }
}
