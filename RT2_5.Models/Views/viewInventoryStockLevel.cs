/*
 * Defines a typed entity over one data row of an inventory stock-level view, using IdeaBlade
 * Persistence. The abstract base class declares one static EntityColumn descriptor per column,
 * giving the owning type, the column name and the CLR type. It also exposes a property per column
 * that reads and writes the row through GetColumnValue and SetColumnValue with that descriptor.
 * The sealed class is the concrete type that every descriptor names as its owner. Both
 * constructors only forward the DataRowBuilder, so all row state lives in the Entity base and no
 * value is computed or checked here.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInventoryStockLevelDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected because the class is abstract, so rows are only built
        /// through a derived type such as the sealed class below. The builder goes straight to
        /// Entity, which owns the underlying row; nothing else is initialised here.
        /// </summary>
        protected viewInventoryStockLevelDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Every descriptor names typeof(viewInventoryStockLevel), the sealed subclass, as its
        /// owner and not this abstract base. A new column should follow the same pattern so it
        /// attaches to the same entity type. Id is the only descriptor built with a fourth
        /// argument, true; every other column uses the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupidEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "InvGroupid", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "ProductId", typeof(long));
        /// <summary>
        /// The name string is the link to the underlying column, and the typeof argument must agree
        /// with the type argument the matching property passes to GetColumnValue. For Sku that is
        /// string here and GetColumnValue&lt;string&gt; on its property; a mismatch between the two
        /// is not caught at compile time.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Description", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Size1Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Size1", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Size2Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Department", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Category", typeof(string));
        /// <summary>
        /// StoreQuantity, DeffectiveQuantity, OnOrderQty, Min and Max are int columns. UOMStoreQty
        /// further down is decimal, so quantities do not all share one type.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "StoreQuantity", typeof(int));
        /// <summary>
        /// The column name string is "DeffectiveQuantity", spelled exactly as the property.
        /// Renaming either the string or the property without the other breaks the link between
        /// them.
        /// </summary>
        public static readonly EntityColumn DeffectiveQuantityEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "DeffectiveQuantity", typeof(int));
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "OnOrderQty", typeof(int));
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Min", typeof(int));
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Max", typeof(int));
        public static readonly EntityColumn InvGroupNameEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "InvGroupName", typeof(string));
        /// <summary>
        /// StorePrice, CatalogPrice, AverageCost, MinAdvertisedPrice, WholesalePrice and LastCost
        /// are declared as decimal. UseStorePrice is a separate bool column stored alongside them;
        /// this class only stores these values and never compares or combines them.
        /// </summary>
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "StorePrice", typeof(decimal));
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "UseStorePrice", typeof(bool));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "AverageCost", typeof(decimal));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "WholesalePrice", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "PrimaryVendor", typeof(string));
        /// <summary>
        /// LastSold and LastRcvd are the only columns declared with a nullable type, DateTime?.
        /// Their properties can therefore return null. Every other value-typed column, whether
        /// long, int, decimal or bool, is declared non-nullable.
        /// </summary>
        public static readonly EntityColumn LastSoldEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "LastSold", typeof(DateTime?));
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "LastRcvd", typeof(DateTime?));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "IsUOM", typeof(bool));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "UOMStoreQty", typeof(decimal));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Description4", typeof(string));
        /// <summary>
        /// Udf1 through Udf8 are eight string columns with identical declarations. Each has a
        /// matching property further down that follows the same get and set pattern.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Udf8", typeof(string));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "LastCost", typeof(decimal));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "MfgPartNum", typeof(string));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "Notes", typeof(string));
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "NotesInternal", typeof(string));
        public static readonly EntityColumn BinInfoEntityColumn = new EntityColumn(typeof(viewInventoryStockLevel), "BinInfo", typeof(string));
        /// <summary>
        /// Each property is a pass-through. The getter calls GetColumnValue with the column's
        /// descriptor and the property's type, and the setter hands the value to SetColumnValue
        /// with the same descriptor. For example, setting Id to 5 calls
        /// SetColumnValue(IdEntityColumn, 5L), and reading it back calls
        /// GetColumnValue&lt;long&gt;(IdEntityColumn). No property validates, converts or caches a
        /// value, so whatever the base class does on set, such as change tracking, is the only
        /// behaviour.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupid { get => GetColumnValue<long>(InvGroupidEntityColumn); set => SetColumnValue(InvGroupidEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        /// <summary>
        /// The int quantity properties return the row values as stored. Nothing here enforces a
        /// range or relates Min to Max, and StoreQuantity is not derived from DeffectiveQuantity or
        /// OnOrderQty.
        /// </summary>
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public int DeffectiveQuantity { get => GetColumnValue<int>(DeffectiveQuantityEntityColumn); set => SetColumnValue(DeffectiveQuantityEntityColumn, value); }
        public int OnOrderQty { get => GetColumnValue<int>(OnOrderQtyEntityColumn); set => SetColumnValue(OnOrderQtyEntityColumn, value); }
        public int Min { get => GetColumnValue<int>(MinEntityColumn); set => SetColumnValue(MinEntityColumn, value); }
        public int Max { get => GetColumnValue<int>(MaxEntityColumn); set => SetColumnValue(MaxEntityColumn, value); }
        public string InvGroupName { get => GetColumnValue<string>(InvGroupNameEntityColumn); set => SetColumnValue(InvGroupNameEntityColumn, value); }
        public decimal StorePrice { get => GetColumnValue<decimal>(StorePriceEntityColumn); set => SetColumnValue(StorePriceEntityColumn, value); }
        /// <summary>
        /// UseStorePrice is read and written like any other column. No property in this class,
        /// CatalogPrice included, consults it to choose a price.
        /// </summary>
        public bool UseStorePrice { get => GetColumnValue<bool>(UseStorePriceEntityColumn); set => SetColumnValue(UseStorePriceEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        /// <summary>
        /// GetColumnValue&lt;DateTime?&gt; is used so the getter can return null for these columns.
        /// Assigning null through the setter passes null on to SetColumnValue unchanged.
        /// </summary>
        public DateTime? LastSold { get => GetColumnValue<DateTime?>(LastSoldEntityColumn); set => SetColumnValue(LastSoldEntityColumn, value); }
        public DateTime? LastRcvd { get => GetColumnValue<DateTime?>(LastRcvdEntityColumn); set => SetColumnValue(LastRcvdEntityColumn, value); }
        /// <summary>
        /// IsUOM and UOMStoreQty are independent columns. Neither property reads the other, and
        /// StoreQuantity is not switched or converted based on IsUOM.
        /// </summary>
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        public decimal UOMStoreQty { get => GetColumnValue<decimal>(UOMStoreQtyEntityColumn); set => SetColumnValue(UOMStoreQtyEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
        /// <summary>
        /// LastCost uses the same decimal descriptor pattern as the price columns. It sits apart
        /// from them only in declaration order, which has no effect on how it is read or written.
        /// </summary>
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public string NotesInternal { get => GetColumnValue<string>(NotesInternalEntityColumn); set => SetColumnValue(NotesInternalEntityColumn, value); }
        /// <summary>
        /// BinInfo is the last column. Adding a column means adding both a static descriptor above
        /// and a property here, with the same name string and matching types in both.
        /// </summary>
        public string BinInfo { get => GetColumnValue<string>(BinInfoEntityColumn); set => SetColumnValue(BinInfoEntityColumn, value); }
    }

    public sealed partial class viewInventoryStockLevel : viewInventoryStockLevelDataRow
    {
        /// <summary>
        /// The public constructor is the one used to create concrete rows. It forwards the builder
        /// through the protected base constructor to Entity. The class is sealed, so it cannot be
        /// subclassed. It is partial, so members can be added in another declaration of the same
        /// class without editing this one.
        /// </summary>
        public viewInventoryStockLevel(DataRowBuilder builder) : base(builder) { }
    }
}
