/*
 * Exposes the twenty-three columns of viewSuggestedOrder as typed properties: two long ids, a
 * bool, eleven strings and nine quantity figures. Each column is a static readonly EntityColumn on
 * the abstract base, shared by every instance. Each property passes its descriptor to
 * GetColumnValue or SetColumnValue using the same type that the descriptor declares. The
 * quantities come in two shapes: Max, Min, OnOrderQty and StoreQuantity are int, while
 * FillToMaxQty, FillToMinQty, Last12, MtdSales and YtdSales are int? and can hold no value. The
 * sealed subclass is the concrete type built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSuggestedOrderDataRow : Entity
    {
        /// <summary>
        /// Protected, so rows of this shape are created only through the sealed subclass, which
        /// passes its DataRowBuilder straight through.
        /// </summary>
        protected viewSuggestedOrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the sole column here constructed with the extra true argument; every other column
        /// in this view uses the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Inactive", typeof(bool));
        /// <summary>
        /// StoreName and the other descriptive columns are strings, so their properties admit null,
        /// unlike the numeric and bool ones.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "StoreName", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Category", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Description", typeof(string));
        /// <summary>
        /// FillToMaxQty is int?, so a row can report no value here, and a caller must tell null
        /// apart from 0: HasValue false is not the same as a stored 0.
        /// </summary>
        public static readonly EntityColumn FillToMaxQtyEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "FillToMaxQty", typeof(int?));
        public static readonly EntityColumn FillToMinQtyEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "FillToMinQty", typeof(int?));
        /// <summary>
        /// Last12, MtdSales and YtdSales are nullable like the two fill quantities, while Max and
        /// Min below are plain int.
        /// </summary>
        public static readonly EntityColumn Last12EntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Last12", typeof(int?));
        /// <summary>
        /// Max and Min are non-nullable int, so their accessors can never return null. To compare
        /// them with a nullable fill column, unwrap that column first: with FillToMinQty null and
        /// Min 5, FillToMinQty ?? 0 gives 0, which is below 5.
        /// </summary>
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Max", typeof(int));
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Min", typeof(int));
        public static readonly EntityColumn MtdSalesEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "MtdSales", typeof(int?));
        /// <summary>
        /// OnOrderQty is non-nullable int, like StoreQuantity further down.
        /// </summary>
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "OnOrderQty", typeof(int));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "PrimaryVendor", typeof(string));
        /// <summary>
        /// PrimaryVendorItemNum is held as a string, not a number, so any arithmetic on it needs
        /// parsing first.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// Size1 and Size2 are separate string columns; nothing here combines them.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "Size2", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "SkuExtended", typeof(string));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "StoreQuantity", typeof(int));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "SubCategory", typeof(string));
        public static readonly EntityColumn YtdSalesEntityColumn = new EntityColumn(typeof(viewSuggestedOrder), "YtdSales", typeof(int?));
        /// <summary>
        /// Each accessor reads and writes through its matching static descriptor, so its generic
        /// argument must stay the same type as that descriptor's typeof; change both together.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        /// <summary>
        /// Returns int?, matching the descriptor, so the property type allows null to be assigned
        /// through this setter.
        /// </summary>
        public int? FillToMaxQty { get => GetColumnValue<int?>(FillToMaxQtyEntityColumn); set => SetColumnValue(FillToMaxQtyEntityColumn, value); }
        public int? FillToMinQty { get => GetColumnValue<int?>(FillToMinQtyEntityColumn); set => SetColumnValue(FillToMinQtyEntityColumn, value); }
        public int? Last12 { get => GetColumnValue<int?>(Last12EntityColumn); set => SetColumnValue(Last12EntityColumn, value); }
        /// <summary>
        /// Returns a plain int, matching the int descriptor, so unlike the fill quantities there is
        /// no null case to check.
        /// </summary>
        public int Max { get => GetColumnValue<int>(MaxEntityColumn); set => SetColumnValue(MaxEntityColumn, value); }
        public int Min { get => GetColumnValue<int>(MinEntityColumn); set => SetColumnValue(MinEntityColumn, value); }
        public int? MtdSales { get => GetColumnValue<int?>(MtdSalesEntityColumn); set => SetColumnValue(MtdSalesEntityColumn, value); }
        public int OnOrderQty { get => GetColumnValue<int>(OnOrderQtyEntityColumn); set => SetColumnValue(OnOrderQtyEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        public int? YtdSales { get => GetColumnValue<int?>(YtdSalesEntityColumn); set => SetColumnValue(YtdSalesEntityColumn, value); }
    }

    public sealed partial class viewSuggestedOrder : viewSuggestedOrderDataRow
    {
        /// <summary>
        /// Public constructor for building a row from a DataRowBuilder; it adds nothing beyond
        /// forwarding to the base.
        /// </summary>
        public viewSuggestedOrder(DataRowBuilder builder) : base(builder) { }
    }
}
