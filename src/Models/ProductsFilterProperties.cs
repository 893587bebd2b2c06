/*
 * Holds the product search criteria. Each text criterion is paired with a FilterTypeBase that a
 * TypeConverter attribute exposes for editing, the flags are nullable booleans, and the creation
 * date has equal, min and max values. Display Order and Category attributes set the order and
 * grouping of the properties. Value setters raise change notifications through the base class,
 * while filter-type setters only store the value. The constructor gives most text fields a
 * StartsWith match and the date an Exact match from a FilterTypeService, and Clear empties the
 * values but keeps those match choices and the page size.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using EntityServices.Filtering;

namespace EntityServices.Models {
    /// <summary>
    /// Derives from BaseFilterProperties, whose NotifyPropertyChanged every value setter here calls
    /// with its own property name.
    /// </summary>
    public class ProductsFilterProperties : BaseFilterProperties {
        #region Private Fields
        /// <summary>
        /// Holds the clamped page size; it is 0 until PageSize is first set, because the
        /// constructor does not assign it.
        /// </summary>
        private int _pageSize;

        /// <summary>
        /// Each text criterion below is stored with a companion FilterTypeBase that holds the
        /// chosen match type for that value.
        /// </summary>
        private string _sku;
        private FilterTypeBase _skuFilterType;
        private string _skuExtended;
        private FilterTypeBase _skuExtendedFilterType;
        private string _description;
        private FilterTypeBase _descriptionFilterType;
        private string _description2;
        private FilterTypeBase _description2FilterType;
        private string _description3;
        private FilterTypeBase _description3FilterType;
        private string _description4;
        private FilterTypeBase _description4FilterType;
        private string _size1;
        private FilterTypeBase _size1FilterType;
        private string _size2;
        private FilterTypeBase _size2FilterType;
        private string _color;
        private FilterTypeBase _colorFilterType;
        private string _department;
        private FilterTypeBase _departmentFilterType;
        private string _category;
        private FilterTypeBase _categoryFilterType;
        private string _subcategory;
        private FilterTypeBase _subcategoryFilterType;
        private string _brand;
        private FilterTypeBase _brandFilterType;
        /// <summary>
        /// These nullable flags have three states; Clear resets most of them to null and Inactive
        /// to false.
        /// </summary>
        private bool? _inactive;
        private bool? _isTaxable;
        private bool? _isNonInventory;
        private string _primaryVendor;
        private FilterTypeBase _primaryVendorFilterType;
        private string _productStatus;
        private FilterTypeBase _productStatusFilterType;
        private bool? _isWebItem;
        private bool? _isFood;
        private bool? _isTobacco;
        private bool? _isUOM;
        private bool? _isVariablePrice;
        private string _udf1;
        private FilterTypeBase _udf1FilterType;
        private string _udf2;
        private FilterTypeBase _udf2FilterType;
        private string _udf3;
        private FilterTypeBase _udf3FilterType;
        private string _udf4;
        private FilterTypeBase _udf4FilterType;
        private string _udf5;
        private FilterTypeBase _udf5FilterType;
        private string _udf6;
        private FilterTypeBase _udf6FilterType;
        private string _udf7;
        private FilterTypeBase _udf7FilterType;
        private string _udf8;
        private FilterTypeBase _udf8FilterType;

        /// <summary>
        /// Only one filter-type field exists for the three creation-date values, and the
        /// constructor sets it to Exact.
        /// </summary>
        private DateTime? _createDate_EQ;
        private DateTime? _createDate_GT;
        private DateTime? _createDate_LT;
        private FilterTypeBase _createDateFilterType;

        #endregion Private Fields

        #region Public Constructors
        public ProductsFilterProperties() {
            // One service instance supplies all the defaults set here. Because the filter-type
            // setters do not notify, these assignments raise no change notifications.
            var filterTypeService = new FilterTypeService();
            SkuFilterType = filterTypeService.StartsWith;
            SkuExtendedFilterType = filterTypeService.StartsWith;
            DescriptionFilterType = filterTypeService.StartsWith;
            Description2FilterType = filterTypeService.StartsWith;
            Description3FilterType = filterTypeService.StartsWith;
            Description4FilterType = filterTypeService.StartsWith;
            Size1FilterType = filterTypeService.StartsWith;
            Size2FilterType = filterTypeService.StartsWith;
            ColorFilterType = filterTypeService.StartsWith;
            DepartmentFilterType = filterTypeService.StartsWith;
            CategoryFilterType = filterTypeService.StartsWith;
            SubcategoryFilterType = filterTypeService.StartsWith;
            BrandFilterType = filterTypeService.StartsWith;

            PrimaryVendorFilterType = filterTypeService.StartsWith;

            UDF1FilterType = filterTypeService.StartsWith;
            UDF2FilterType = filterTypeService.StartsWith;
            UDF3FilterType = filterTypeService.StartsWith;
            UDF3FilterType = filterTypeService.StartsWith;
            UDF4FilterType = filterTypeService.StartsWith;
            UDF5FilterType = filterTypeService.StartsWith;
            UDF6FilterType = filterTypeService.StartsWith;
            UDF7FilterType = filterTypeService.StartsWith;
            UDF8FilterType = filterTypeService.StartsWith;

            // Dates start with an exact match instead of the StartsWith used for the text fields
            // above.
            CreateDateFilterType = filterTypeService.Exact;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Display order 1 puts page size first in the Query Filter group.
        /// </summary>
        [Display(Order = 1, Name = "Page Size")]
        [Category("Query Filter")]
        public int PageSize {
            get { return _pageSize; }
            // Out-of-range values are clamped rather than rejected: 10 becomes 25, 50000 becomes
            // 10000, and 500 is kept as is.
            set {
                if(value < 25)
                    _pageSize = 25;
                else if(value > 10000)
                    _pageSize = 10000;
                else
                    _pageSize = value;

                // The notification fires after clamping, even when the stored value did not
                // change, so listeners should read PageSize back rather than rely on what they
                // assigned.
                NotifyPropertyChanged(nameof(PageSize));
            }
        }

        /// <summary>
        /// Values use orders ending in 0 and their filter types the next number, so each pair
        /// appears together, e.g. SKU at 10 and SKU Filter By at 11.
        /// </summary>
        [Display(Order = 10, Name = "SKU")]
        [Category("Query Filter")]
        public string Sku {
            get { return _sku; }
            set {
                // The value is stored as given, with no trimming or null check, and nameof keeps
                // the notified name in step with the property name.
                _sku = value;
                NotifyPropertyChanged(nameof(Sku));
            }
        }

        /// <summary>
        /// StringFilterConverter is attached here, so editors that honor TypeConverter use it to
        /// convert between text and a FilterTypeBase.
        /// </summary>
        [Display(Order = 11, Name = "SKU Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase SkuFilterType {
            get {
                return _skuFilterType;
            }
            // Unlike the value setter, this only stores the choice and raises no notification, so
            // a change of match type alone is not announced.
            set {
                _skuFilterType = value;
            }
        }

        [Display(Order = 20, Name = "SKUExtended")]
        [Category("Query Filter")]
        public string SkuExtended {
            get { return _skuExtended; }
            set {
                _skuExtended = value;
                NotifyPropertyChanged(nameof(SkuExtended));
            }
        }

        [Display(Order = 21, Name = "SKUExtended Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase SkuExtendedFilterType {
            get {
                return _skuExtendedFilterType;
            }
            set {
                _skuExtendedFilterType = value;
            }
        }

        /// <summary>
        /// The four description fields run from order 30 to 61, and each has its own independent
        /// filter type.
        /// </summary>
        [Display(Order = 30, Name = "Description")]
        [Category("Query Filter")]
        public string Description {
            get { return _description; }
            set {
                _description = value;
                NotifyPropertyChanged(nameof(Description));
            }
        }

        [Display(Order = 31, Name = "Description Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase DescriptionFilterType {
            get {
                return _descriptionFilterType;
            }
            set {
                _descriptionFilterType = value;
            }
        }

        [Display(Order = 40, Name = "Description 2")]
        [Category("Query Filter")]
        public string Description2 {
            get { return _description2; }
            set {
                _description2 = value;
                NotifyPropertyChanged(nameof(Description2));
            }
        }

        [Display(Order = 41, Name = "Description2 Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase Description2FilterType {
            get {
                return _description2FilterType;
            }
            set {
                _description2FilterType = value;
            }
        }

        [Display(Order = 50, Name = "Description 3")]
        [Category("Query Filter")]
        public string Description3 {
            get { return _description3; }
            set {
                _description3 = value;
                NotifyPropertyChanged(nameof(Description3));
            }
        }

        [Display(Order = 51, Name = "Description3 Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase Description3FilterType {
            get {
                return _description3FilterType;
            }
            set {
                _description3FilterType = value;
            }
        }

        [Display(Order = 60, Name = "Description 4 ")]
        [Category("Query Filter")]
        public string Description4 {
            get { return _description4; }
            set {
                _description4 = value;
                NotifyPropertyChanged(nameof(Description4));
            }
        }

        [Display(Order = 61, Name = "Description4 Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase Description4FilterType {
            get {
                return _description4FilterType;
            }
            set {
                _description4FilterType = value;
            }
        }

        /// <summary>
        /// Size 1, Size 2 and Color follow at orders 70 to 91, each with a StartsWith default from
        /// the constructor.
        /// </summary>
        [Display(Order = 70, Name = "Size 1")]
        [Category("Query Filter")]
        public string Size1 {
            get { return _size1; }
            set {
                _size1 = value;
                NotifyPropertyChanged(nameof(Size1));
            }
        }

        [Display(Order = 71, Name = "Size 1 Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase Size1FilterType {
            get {
                return _size1FilterType;
            }
            set {
                _size1FilterType = value;
            }
        }

        [Display(Order = 80, Name = "Size 2")]
        [Category("Query Filter")]
        public string Size2 {
            get { return _size2; }
            set {
                _size2 = value;
                NotifyPropertyChanged(nameof(Size2));
            }
        }

        [Display(Order = 81, Name = "Size 2 Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase Size2FilterType {
            get {
                return _size2FilterType;
            }
            set {
                _size2FilterType = value;
            }
        }

        [Display(Order = 90, Name = "Color")]
        [Category("Query Filter")]
        public string Color {
            get { return _color; }
            set {
                _color = value;
                NotifyPropertyChanged(nameof(Color));
            }
        }

        [Display(Order = 91, Name = "Color Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase ColorFilterType {
            get {
                return _colorFilterType;
            }
            set {
                _colorFilterType = value;
            }
        }

        /// <summary>
        /// Department, at 100 and 101, uses the plain string converter, unlike Category and
        /// Subcategory below it.
        /// </summary>
        [Display(Order = 100, Name = "Department")]
        [Category("Query Filter")]
        public string Department {
            get { return _department; }
            set {
                _department = value;
                NotifyPropertyChanged(nameof(Department));
            }
        }

        [Display(Order = 101, Name = "Department Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase DepartmentFilterType {
            get {
                return _departmentFilterType;
            }
            set {
                _departmentFilterType = value;
            }
        }

        [Display(Order = 110, Name = "Category")]
        [Category("Query Filter")]
        public string Category {
            get { return _category; }
            set {
                _category = value;
                NotifyPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Category and Subcategory use StringExtFilterConverter instead of StringFilterConverter,
        /// so their filter-type choices come from a different converter.
        /// </summary>
        [Display(Order = 111, Name = "Category Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringExtFilterConverter))]
        public FilterTypeBase CategoryFilterType {
            get {
                return _categoryFilterType;
            }
            set {
                _categoryFilterType = value;
            }
        }

        [Display(Order = 120, Name = "Subcategory")]
        [Category("Query Filter")]
        public string Subcategory {
            get { return _subcategory; }
            set {
                _subcategory = value;
                NotifyPropertyChanged(nameof(Subcategory));
            }
        }

        [Display(Order = 121, Name = "Subcategory Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringExtFilterConverter))]
        public FilterTypeBase SubcategoryFilterType {
            get {
                return _subcategoryFilterType;
            }
            set {
                _subcategoryFilterType = value;
            }
        }

        [Display(Order = 130, Name = "Brand")]
        [Category("Query Filter")]
        public string Brand {
            get { return _brand; }
            set {
                _brand = value;
                NotifyPropertyChanged(nameof(Brand));
            }
        }

        [Display(Order = 131, Name = "Brand Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase BrandFilterType {
            get {
                return _brandFilterType;
            }
            set {
                _brandFilterType = value;
            }
        }

        /// <summary>
        /// Primary Vendor, at 140 and 141, defaults to StartsWith like the other text fields.
        /// </summary>
        [Display(Order = 140, Name = "Primary Vendor")]
        [Category("Query Filter")]
        public string PrimaryVendor {
            get { return _primaryVendor; }
            set {
                _primaryVendor = value;
                NotifyPropertyChanged(nameof(PrimaryVendor));
            }
        }

        [Display(Order = 141, Name = "PrimaryVendor Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase PrimaryVendorFilterType {
            get {
                return _primaryVendorFilterType;
            }
            set {
                _primaryVendorFilterType = value;
            }
        }

        [Display(Order = 142, Name = "Product Status")]
        [Category("Query Filter")]
        public string ProductStatus {
            get { return _productStatus; }
            set {
                _productStatus = value;
                NotifyPropertyChanged(nameof(ProductStatus));
            }
        }

        [Display(Order = 143, Name = "Product Status Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase ProductStatusFilterType {
            get {
                return _productStatusFilterType;
            }
            set {
                _productStatusFilterType = value;
            }
        }

        /// <summary>
        /// Boolean criteria have no filter-type companion; each is a single nullable value.
        /// </summary>
        [Display(Order = 150, Name = "Inactive")]
        [Category("Query Filter")]
        public bool? Inactive {
            get { return _inactive; }
            set {
                _inactive = value;
                NotifyPropertyChanged(nameof(Inactive));
            }
        }

        [Display(Order = 160, Name = "Taxable")]
        [Category("Query Filter")]
        public bool? IsTaxable {
            get { return _isTaxable; }
            set {
                _isTaxable = value;
                NotifyPropertyChanged(nameof(IsTaxable));
            }
        }

        [Display(Order = 170, Name = "Non Inventory")]
        [Category("Query Filter")]
        public bool? IsNonInventory {
            get { return _isNonInventory; }
            set {
                _isNonInventory = value;
                NotifyPropertyChanged(nameof(IsNonInventory));
            }
        }

        [Display(Order = 180, Name = "Web Item")]
        [Category("Query Filter")]
        public bool? IsWebItem {
            get { return _isWebItem; }
            set {
                _isWebItem = value;
                NotifyPropertyChanged(nameof(IsWebItem));
            }
        }

        [Display(Order = 190, Name = "Food Item")]
        [Category("Query Filter")]
        public bool? IsFood {
            get { return _isFood; }
            set {
                _isFood = value;
                NotifyPropertyChanged(nameof(IsFood));
            }
        }

        [Display(Order = 200, Name = "Tobacco Item")]
        [Category("Query Filter")]
        public bool? IsTobacco {
            get { return _isTobacco; }
            set {
                _isTobacco = value;
                NotifyPropertyChanged(nameof(IsTobacco));
            }
        }

        /// <summary>
        /// Orders 201 and 202 place these two flags between Tobacco Item at 200 and the create
        /// dates at 210.
        /// </summary>
        [Display(Order = 201, Name = "Is Unit of Measure")]
        [Category("Query Filter")]
        public bool? IsUOM {
            get { return _isUOM; }
            set {
                _isUOM = value;
                NotifyPropertyChanged(nameof(IsUOM));
            }
        }

        [Display(Order = 202, Name = "Is Variable Price")]
        [Category("Query Filter")]
        public bool? IsVariablePrice {
            get { return _isVariablePrice; }
            set {
                _isVariablePrice = value;
                NotifyPropertyChanged(nameof(IsVariablePrice));
            }
        }


        /// <summary>
        /// Create Date, Min and Max occupy orders 210 to 212, and the one date filter type sits at
        /// 213 with DateFilterConverter.
        /// </summary>
        [Display(Order = 210, Name = "Create Date")]
        [Category("Query Filter")]
        public DateTime? CreateDate_EQ {
            get { return _createDate_EQ; }
            set {
                _createDate_EQ = value;
                NotifyPropertyChanged(nameof(CreateDate_EQ));
            }
        }

        /// <summary>
        /// Min and Max exist only in the display names. The setters store any dates as given and do
        /// not check that the lower bound comes before the upper one.
        /// </summary>
        [Display(Order = 211, Name = "Create Date Min")]
        [Category("Query Filter")]
        public DateTime? CreateDate_GT {
            get { return _createDate_GT; }
            set {
                _createDate_GT = value;
                NotifyPropertyChanged(nameof(CreateDate_GT));
            }
        }

        [Display(Order = 212, Name = "Create Date Max")]
        [Category("Query Filter")]
        public DateTime? CreateDate_LT {
            get { return _createDate_LT; }
            set {
                _createDate_LT = value;
                NotifyPropertyChanged(nameof(CreateDate_LT));
            }
        }

        /// <summary>
        /// DateFilterConverter is used here in place of the string converters, and the constructor
        /// default is Exact.
        /// </summary>
        [Display(Order = 213, Name = "Create Date Filter By")]
        [Category("Query Filter")]
        [TypeConverter(typeof(DateFilterConverter))]
        public FilterTypeBase CreateDateFilterType {
            get {
                return _createDateFilterType;
            }
            set {
                _createDateFilterType = value;
            }
        }

        /// <summary>
        /// User-defined fields move to their own User Defined Fields category, starting at order
        /// 220 in steps of two so each value sits right before its filter type.
        /// </summary>
        [Display(Order = 220, Name = "UDF 1")]
        [Category("User Defined Fields")]
        public string UDF1 {
            get { return _udf1; }
            set {
                _udf1 = value;
                NotifyPropertyChanged(nameof(UDF1));
            }
        }

        [Display(Order = 221, Name = "UDF1 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF1FilterType {
            get {
                return _udf1FilterType;
            }
            set {
                _udf1FilterType = value;
            }
        }

        [Display(Order = 222, Name = "UDF 2")]
        [Category("User Defined Fields")]
        public string UDF2 {
            get { return _udf2; }
            set {
                _udf2 = value;
                NotifyPropertyChanged(nameof(UDF2));
            }
        }

        [Display(Order = 223, Name = "UDF2 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF2FilterType {
            get {
                return _udf2FilterType;
            }
            set {
                _udf2FilterType = value;
            }
        }

        [Display(Order = 224, Name = "UDF 3")]
        [Category("User Defined Fields")]
        public string UDF3 {
            get { return _udf3; }
            set {
                _udf3 = value;
                NotifyPropertyChanged(nameof(UDF3));
            }
        }

        [Display(Order = 225, Name = "UDF3 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF3FilterType {
            get {
                return _udf3FilterType;
            }
            set {
                _udf3FilterType = value;
            }
        }

        [Display(Order = 226, Name = "UDF 4")]
        [Category("User Defined Fields")]
        public string UDF4 {
            get { return _udf4; }
            set {
                _udf4 = value;
                NotifyPropertyChanged(nameof(UDF4));
            }
        }

        [Display(Order = 227, Name = "UDF4 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF4FilterType {
            get {
                return _udf4FilterType;
            }
            set {
                _udf4FilterType = value;
            }
        }

        [Display(Order = 228, Name = "UDF 5")]
        [Category("User Defined Fields")]
        public string UDF5 {
            get { return _udf5; }
            set {
                _udf5 = value;
                NotifyPropertyChanged(nameof(UDF5));
            }
        }

        [Display(Order = 229, Name = "UDF5 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF5FilterType {
            get {
                return _udf5FilterType;
            }
            set {
                _udf5FilterType = value;
            }
        }

        [Display(Order = 230, Name = "UDF 6")]
        [Category("User Defined Fields")]
        public string UDF6 {
            get { return _udf6; }
            set {
                _udf6 = value;
                NotifyPropertyChanged(nameof(UDF6));
            }
        }

        [Display(Order = 231, Name = "UDF6 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF6FilterType {
            get {
                return _udf6FilterType;
            }
            set {
                _udf6FilterType = value;
            }
        }

        [Display(Order = 232, Name = "UDF 7")]
        [Category("User Defined Fields")]
        public string UDF7 {
            get { return _udf7; }
            set {
                _udf7 = value;
                NotifyPropertyChanged(nameof(UDF7));
            }
        }

        [Display(Order = 233, Name = "UDF7 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF7FilterType {
            get {
                return _udf7FilterType;
            }
            set {
                _udf7FilterType = value;
            }
        }

        [Display(Order = 234, Name = "UDF 8")]
        [Category("User Defined Fields")]
        public string UDF8 {
            get { return _udf8; }
            set {
                _udf8 = value;
                NotifyPropertyChanged(nameof(UDF8));
            }
        }

        [Display(Order = 281, Name = "UDF8 Filter By")]
        [Category("User Defined Fields")]
        [TypeConverter(typeof(StringFilterConverter))]
        public FilterTypeBase UDF8FilterType {
            get {
                return _udf8FilterType;
            }
            set {
                _udf8FilterType = value;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Resets criteria through the property setters, so each assignment raises its own change
        /// notification. Filter types and PageSize are left untouched, so match choices and page
        /// size survive a clear.
        /// </summary>
        public void Clear() {
            // Text criteria become empty strings rather than null.
            Sku = string.Empty;
            SkuExtended = string.Empty;
            Description = string.Empty;
            Description2 = string.Empty;
            Description3 = string.Empty;
            Description4 = string.Empty;
            Size1 = string.Empty;
            Size2 = string.Empty;
            Color = string.Empty;
            Department = string.Empty;
            Category = string.Empty;
            Subcategory = string.Empty;
            Brand = string.Empty;
            // Inactive is cleared to false, not to null like the other flags, so a cleared filter
            // still holds an Inactive value of false.
            Inactive = false;
            PrimaryVendor = string.Empty;
            ProductStatus = string.Empty;

            // The remaining flags and all three date values go back to null.
            IsTaxable = null;
            IsNonInventory = null;
            IsWebItem = null;
            IsFood = null;
            IsTobacco = null;
            IsUOM = null;
            IsVariablePrice = null;
            CreateDate_EQ = null;
            CreateDate_GT = null;
            CreateDate_LT = null;

            // User-defined values are emptied the same way as the other text criteria.
            UDF1 = string.Empty;
            UDF2 = string.Empty;
            UDF3 = string.Empty;
            UDF4 = string.Empty;
            UDF5 = string.Empty;
            UDF6 = string.Empty;
            UDF7 = string.Empty;
            UDF8 = string.Empty;
        }

        #endregion Public Methods
    }
}
