/*
 * Exposes one store-quantity row as typed properties. These cover stock, on-order, transit and
 * allocation counts, prices and costs, permission flags, size and color text, and eight Udf text
 * fields. Every column gets one static readonly EntityColumn descriptor, created once for the
 * type, holding the column name and the CLR type to read it as. A matching property passes that
 * descriptor to the Entity base's GetColumnValue or SetColumnValue, so no value is kept in a field
 * of this class. Descriptors are declared against the sealed viewInvStoreQty rather than the
 * abstract base. The sealed class adds nothing but the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInvStoreQtyDataRow : Entity
    {
        /// <summary>
        /// Only reachable from a subclass. The builder is passed straight to Entity, which owns the
        /// underlying row storage that every property below reads and writes.
        /// </summary>
        protected viewInvStoreQtyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The six AllowOn flags are plain bool, so their getters can never yield null. The
        /// product-detail row declares AllowOnTransfer, AllowOnSalesOrder, AllowOnServiceOrder and
        /// AllowOnSales as bool?, so copying between the two types needs an explicit rule for null.
        /// </summary>
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnSales", typeof(bool));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnSalesOrder", typeof(bool));
        public static readonly EntityColumn AllowOnSalesPoEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnSalesPo", typeof(bool));
        public static readonly EntityColumn AllowOnServiceOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnServiceOrder", typeof(bool));
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllowOnTransfer", typeof(bool));
        /// <summary>
        /// CompanyCode is a non-nullable long. It is read and written like any other column;
        /// nothing here filters rows by it.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "CompanyCode", typeof(long));
        /// <summary>
        /// The fill-to quantities are decimal while Min and Max further down are int. No conversion
        /// or comparison between the two pairs happens in this class.
        /// </summary>
        public static readonly EntityColumn FillToMaxQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "FillToMaxQty", typeof(decimal));
        public static readonly EntityColumn FillToMinQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "FillToMinQty", typeof(decimal));
        /// <summary>
        /// Id is the only descriptor in this class built with the trailing true argument; every
        /// other column uses the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "InvGroupId", typeof(long));
        /// <summary>
        /// ProductId is kept apart from Id as its own long column. Neither value is derived from
        /// the other here.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "ProductId", typeof(long));
        /// <summary>
        /// Sku and SkuExtended are independent string columns. No format, length or emptiness rule
        /// is applied to either value in this class.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Description", typeof(string));
        /// <summary>
        /// Each size code and its description are separate columns. Setting Size1 leaves
        /// Size1Description untouched, so callers changing one must set the other themselves.
        /// </summary>
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Size1Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Size1", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Size2Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Department", typeof(string));
        /// <summary>
        /// StoreQuantity is a whole-number int, while UOMStoreQty is decimal and IsUOM is a
        /// separate flag. The class never derives one quantity from the other or picks between them
        /// by IsUOM. A row with IsUOM true can return StoreQuantity 3 and UOMStoreQty 2.75, each
        /// from its own column.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "StoreQuantity", typeof(int));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "UOMStoreQty", typeof(decimal));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "IsUOM", typeof(bool));
        /// <summary>
        /// The column string here is "DeffectiveQuantity"; the product-detail type names its
        /// counterpart "DefectiveQty". Each string must match its own row's column exactly, so code
        /// pairing the two types cannot match columns by name.
        /// </summary>
        public static readonly EntityColumn DeffectiveQuantityEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "DeffectiveQuantity", typeof(int));
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "OnOrderQty", typeof(int));
        /// <summary>
        /// Min and Max are separate ints with no ordering check. A row holding Min 10 and Max 5 is
        /// returned exactly as stored.
        /// </summary>
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Min", typeof(int));
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Max", typeof(int));
        public static readonly EntityColumn InvGroupNameEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "InvGroupName", typeof(string));
        /// <summary>
        /// ModifyDate is a non-nullable DateTime; this is why the file imports System while the
        /// barcode file does not.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// StorePrice is decimal, so money values keep exact base-10 fractions such as 19.99
        /// without binary rounding.
        /// </summary>
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "StorePrice", typeof(decimal));
        public static readonly EntityColumn IsOrderableEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "IsOrderable", typeof(bool));
        /// <summary>
        /// Transit and allocation quantities are separate int columns, and no available figure is
        /// computed here. For StoreQuantity 20 with layaway, sales-order, transfer and web-order
        /// allocations of 3, 2, 1 and 0, any net figure such as 14 has to be worked out by the
        /// caller.
        /// </summary>
        public static readonly EntityColumn InboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "InboundTransitQty", typeof(int));
        public static readonly EntityColumn OutboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "OutboundTransitQty", typeof(int));
        public static readonly EntityColumn AllocatedLayawayQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllocatedLayawayQty", typeof(int));
        public static readonly EntityColumn AllocatedSalesOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllocatedSalesOrderQty", typeof(int));
        public static readonly EntityColumn AllocatedTransferQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllocatedTransferQty", typeof(int));
        public static readonly EntityColumn AllocatedWebOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AllocatedWebOrderQty", typeof(int));
        /// <summary>
        /// UseStorePrice is only a flag stored beside both prices. With UseStorePrice true,
        /// StorePrice 9.99 and CatalogPrice 12.50, both getters still return their own values;
        /// nothing here resolves an effective price.
        /// </summary>
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "UseStorePrice", typeof(bool));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "CatalogPrice", typeof(decimal));
        /// <summary>
        /// AverageCost, MinAdvertisedPrice, WholesalePrice and, further down, LastCost are all
        /// plain decimal columns. None of them is checked against StorePrice or CatalogPrice in
        /// this class.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "AverageCost", typeof(decimal));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// PrimaryVendor is held as a string, not an id. This type has no vendor id column to join
        /// on.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Description4", typeof(string));
        /// <summary>
        /// The eight Udf columns are opaque strings. This class gives them no meaning and no
        /// validation.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewInvStoreQty), "Udf8", typeof(string));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "LastCost", typeof(decimal));
        /// <summary>
        /// MfgPartNum is the last descriptor. A new column needs both a descriptor here and a
        /// property below that uses the same descriptor and the same type argument.
        /// </summary>
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewInvStoreQty), "MfgPartNum", typeof(string));
        /// <summary>
        /// Every property follows one pattern. The type argument to GetColumnValue repeats the type
        /// given to the property's descriptor, bool here, and the two must stay in step when either
        /// changes.
        /// </summary>
        public bool AllowOnNormPo { get => GetColumnValue<bool>(AllowOnNormPoEntityColumn); set => SetColumnValue(AllowOnNormPoEntityColumn, value); }
        public bool AllowOnSales { get => GetColumnValue<bool>(AllowOnSalesEntityColumn); set => SetColumnValue(AllowOnSalesEntityColumn, value); }
        public bool AllowOnSalesOrder { get => GetColumnValue<bool>(AllowOnSalesOrderEntityColumn); set => SetColumnValue(AllowOnSalesOrderEntityColumn, value); }
        public bool AllowOnSalesPo { get => GetColumnValue<bool>(AllowOnSalesPoEntityColumn); set => SetColumnValue(AllowOnSalesPoEntityColumn, value); }
        public bool AllowOnServiceOrder { get => GetColumnValue<bool>(AllowOnServiceOrderEntityColumn); set => SetColumnValue(AllowOnServiceOrderEntityColumn, value); }
        public bool AllowOnTransfer { get => GetColumnValue<bool>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        /// <summary>
        /// The setter hands the value to SetColumnValue with no range check, so a negative or zero
        /// code passes through as given.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public decimal FillToMaxQty { get => GetColumnValue<decimal>(FillToMaxQtyEntityColumn); set => SetColumnValue(FillToMaxQtyEntityColumn, value); }
        public decimal FillToMinQty { get => GetColumnValue<decimal>(FillToMinQtyEntityColumn); set => SetColumnValue(FillToMinQtyEntityColumn, value); }
        /// <summary>
        /// Id has a public setter like every other column. The true argument on its descriptor does
        /// not make the property read-only in this class.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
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
        /// <summary>
        /// The getter reads whatever int the row holds under StoreQuantity. It does not adjust for
        /// defective, allocated or in-transit stock.
        /// </summary>
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public decimal UOMStoreQty { get => GetColumnValue<decimal>(UOMStoreQtyEntityColumn); set => SetColumnValue(UOMStoreQtyEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// The property name keeps the column's "Deffective" spelling, so this name and the column
        /// string have to change together.
        /// </summary>
        public int DeffectiveQuantity { get => GetColumnValue<int>(DeffectiveQuantityEntityColumn); set => SetColumnValue(DeffectiveQuantityEntityColumn, value); }
        public int OnOrderQty { get => GetColumnValue<int>(OnOrderQtyEntityColumn); set => SetColumnValue(OnOrderQtyEntityColumn, value); }
        public int Min { get => GetColumnValue<int>(MinEntityColumn); set => SetColumnValue(MinEntityColumn, value); }
        public int Max { get => GetColumnValue<int>(MaxEntityColumn); set => SetColumnValue(MaxEntityColumn, value); }
        public string InvGroupName { get => GetColumnValue<string>(InvGroupNameEntityColumn); set => SetColumnValue(InvGroupNameEntityColumn, value); }
        /// <summary>
        /// The getter's type is non-nullable DateTime, unlike the DateTime? columns of the
        /// product-detail type.
        /// </summary>
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public decimal StorePrice { get => GetColumnValue<decimal>(StorePriceEntityColumn); set => SetColumnValue(StorePriceEntityColumn, value); }
        public bool IsOrderable { get => GetColumnValue<bool>(IsOrderableEntityColumn); set => SetColumnValue(IsOrderableEntityColumn, value); }
        public int InboundTransitQty { get => GetColumnValue<int>(InboundTransitQtyEntityColumn); set => SetColumnValue(InboundTransitQtyEntityColumn, value); }
        public int OutboundTransitQty { get => GetColumnValue<int>(OutboundTransitQtyEntityColumn); set => SetColumnValue(OutboundTransitQtyEntityColumn, value); }
        /// <summary>
        /// AllocatedLayawayQty appears only in this type. The product-detail type has an
        /// AllocatedWorkOrderQty column instead and no layaway column.
        /// </summary>
        public int AllocatedLayawayQty { get => GetColumnValue<int>(AllocatedLayawayQtyEntityColumn); set => SetColumnValue(AllocatedLayawayQtyEntityColumn, value); }
        public int AllocatedSalesOrderQty { get => GetColumnValue<int>(AllocatedSalesOrderQtyEntityColumn); set => SetColumnValue(AllocatedSalesOrderQtyEntityColumn, value); }
        public int AllocatedTransferQty { get => GetColumnValue<int>(AllocatedTransferQtyEntityColumn); set => SetColumnValue(AllocatedTransferQtyEntityColumn, value); }
        public int AllocatedWebOrderQty { get => GetColumnValue<int>(AllocatedWebOrderQtyEntityColumn); set => SetColumnValue(AllocatedWebOrderQtyEntityColumn, value); }
        public bool UseStorePrice { get => GetColumnValue<bool>(UseStorePriceEntityColumn); set => SetColumnValue(UseStorePriceEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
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
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        /// <summary>
        /// Final accessor. Property declaration order does not affect the mapping, because each
        /// property names its own descriptor.
        /// </summary>
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
    }

    public sealed partial class viewInvStoreQty : viewInvStoreQtyDataRow
    {
        /// <summary>
        /// Public, unlike the base constructor, so the DataTable machinery that supplies a
        /// DataRowBuilder can create concrete rows of this type.
        /// </summary>
        public viewInvStoreQty(DataRowBuilder builder) : base(builder) { }
    }
}
