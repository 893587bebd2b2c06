/*
 * Holds, in one flat row, columns prefixed for a speed menu, its page and a page item, together
 * with unprefixed item fields. The unprefixed fields cover layout and look (Rows, Cols, ItemIndex,
 * TileSize, colors, image and visibility flags) and product data (ProductId, Price, SkuExtended,
 * sizes). Each of the thirty-three columns has a static EntityColumn descriptor. Each property
 * forwards that descriptor to the inherited GetColumnValue or SetColumnValue with a matching type
 * argument. No column is declared nullable, and none receives the fourth true argument that Id
 * gets in other classes here. The sealed subclass only adds the DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSpeedMenuPageItemsFullDetailDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected so that only the sealed subclass can create the row.
        /// DataRowBuilder cannot be constructed directly, so the table machinery produces rows.
        /// </summary>
        protected viewSpeedMenuPageItemsFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// CompanyCode and ModifyDate carry no prefix. ModifyDate is a distinct column from
        /// SpeedMenuModifyDate, SpeedMenuPageModifyDate and SpeedMenuPageItemModifyDate, and none
        /// of the four is derived from another.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn SpeedMenuDisplayNameEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuDisplayName", typeof(string));
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuId", typeof(long));
        public static readonly EntityColumn SpeedMenuPageIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageId", typeof(long));
        /// <summary>
        /// Color and ColorARGB are separate string columns. This class neither parses ColorARGB
        /// into a color value nor keeps it consistent with Color.
        /// </summary>
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Color", typeof(string));
        public static readonly EntityColumn ColorARGBEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ColorARGB", typeof(string));
        /// <summary>
        /// Cols and Rows are plain ints, and this class adds no range check or relationship between
        /// them, so whatever the view supplies is passed through as it stands.
        /// </summary>
        public static readonly EntityColumn ColsEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Cols", typeof(int));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Description", typeof(string));
        /// <summary>
        /// FontColorARGB is stored apart from ColorARGB, so the two can hold different values, and
        /// both remain unparsed strings.
        /// </summary>
        public static readonly EntityColumn FontColorARGBEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "FontColorARGB", typeof(string));
        public static readonly EntityColumn ImageUrlEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ImageUrl", typeof(string));
        /// <summary>
        /// ItemIndex is an int with no uniqueness rule in this class. Nothing here stops two rows
        /// from holding the same index.
        /// </summary>
        public static readonly EntityColumn ItemIndexEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ItemIndex", typeof(int));
        public static readonly EntityColumn PageNameEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "PageName", typeof(string));
        /// <summary>
        /// Price is decimal, the same type as the Price column of viewShopifyVariant, so an amount
        /// such as 4.50 stays exact.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Price", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn RowsEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Rows", typeof(int));
        /// <summary>
        /// The five Show flags and Visible are independent bools. The class does not tie ShowPrice
        /// to Price or ShowImage to ImageUrl, so a row can have ShowImage true while ImageUrl is
        /// empty.
        /// </summary>
        public static readonly EntityColumn ShowColorEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ShowColor", typeof(bool));
        public static readonly EntityColumn ShowImageEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ShowImage", typeof(bool));
        public static readonly EntityColumn ShowPriceEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ShowPrice", typeof(bool));
        public static readonly EntityColumn ShowSKUEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ShowSKU", typeof(bool));
        public static readonly EntityColumn ShowSizeEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "ShowSize", typeof(bool));
        /// <summary>
        /// Size1 and Size2 are separate strings. ShowSize is its own flag, and the class does not
        /// combine the three.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Size2", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SkuExtended", typeof(string));
        /// <summary>
        /// Creation and modification dates are kept per prefix as six separate DateTime columns,
        /// plus the unprefixed ModifyDate. All seven are non-nullable by declared type.
        /// </summary>
        public static readonly EntityColumn SpeedMenuCreateDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuCreateDate", typeof(DateTime));
        public static readonly EntityColumn SpeedMenuModifyDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuModifyDate", typeof(DateTime));
        public static readonly EntityColumn SpeedMenuPageCreateDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageCreateDate", typeof(DateTime));
        /// <summary>
        /// SpeedMenuPageItem is a long column whose name has no Id suffix, unlike SpeedMenuId and
        /// SpeedMenuPageId. It is used under that exact name in both the descriptor and the
        /// property.
        /// </summary>
        public static readonly EntityColumn SpeedMenuPageItemEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageItem", typeof(long));
        public static readonly EntityColumn SpeedMenuPageItemCreateDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageItemCreateDate", typeof(DateTime));
        public static readonly EntityColumn SpeedMenuPageModifyDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageModifyDate", typeof(DateTime));
        /// <summary>
        /// TileSize is an int kept separate from Rows and Cols, and no relationship among the three
        /// is computed here.
        /// </summary>
        public static readonly EntityColumn TileSizeEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "TileSize", typeof(int));
        public static readonly EntityColumn VisibleEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "Visible", typeof(bool));
        /// <summary>
        /// This descriptor is declared after TileSize and Visible, outside the alphabetical run
        /// above it. Static readonly fields initialize in textual order, but no descriptor depends
        /// on another, so the order has no effect.
        /// </summary>
        public static readonly EntityColumn SpeedMenuPageItemModifyDateEntityColumn = new EntityColumn(typeof(viewSpeedMenuPageItemsFullDetail), "SpeedMenuPageItemModifyDate", typeof(DateTime));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string SpeedMenuDisplayName { get => GetColumnValue<string>(SpeedMenuDisplayNameEntityColumn); set => SetColumnValue(SpeedMenuDisplayNameEntityColumn, value); }
        public long SpeedMenuId { get => GetColumnValue<long>(SpeedMenuIdEntityColumn); set => SetColumnValue(SpeedMenuIdEntityColumn, value); }
        public long SpeedMenuPageId { get => GetColumnValue<long>(SpeedMenuPageIdEntityColumn); set => SetColumnValue(SpeedMenuPageIdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string ColorARGB { get => GetColumnValue<string>(ColorARGBEntityColumn); set => SetColumnValue(ColorARGBEntityColumn, value); }
        public int Cols { get => GetColumnValue<int>(ColsEntityColumn); set => SetColumnValue(ColsEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string FontColorARGB { get => GetColumnValue<string>(FontColorARGBEntityColumn); set => SetColumnValue(FontColorARGBEntityColumn, value); }
        public string ImageUrl { get => GetColumnValue<string>(ImageUrlEntityColumn); set => SetColumnValue(ImageUrlEntityColumn, value); }
        public int ItemIndex { get => GetColumnValue<int>(ItemIndexEntityColumn); set => SetColumnValue(ItemIndexEntityColumn, value); }
        public string PageName { get => GetColumnValue<string>(PageNameEntityColumn); set => SetColumnValue(PageNameEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public int Rows { get => GetColumnValue<int>(RowsEntityColumn); set => SetColumnValue(RowsEntityColumn, value); }
        public bool ShowColor { get => GetColumnValue<bool>(ShowColorEntityColumn); set => SetColumnValue(ShowColorEntityColumn, value); }
        public bool ShowImage { get => GetColumnValue<bool>(ShowImageEntityColumn); set => SetColumnValue(ShowImageEntityColumn, value); }
        public bool ShowPrice { get => GetColumnValue<bool>(ShowPriceEntityColumn); set => SetColumnValue(ShowPriceEntityColumn, value); }
        public bool ShowSKU { get => GetColumnValue<bool>(ShowSKUEntityColumn); set => SetColumnValue(ShowSKUEntityColumn, value); }
        public bool ShowSize { get => GetColumnValue<bool>(ShowSizeEntityColumn); set => SetColumnValue(ShowSizeEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public DateTime SpeedMenuCreateDate { get => GetColumnValue<DateTime>(SpeedMenuCreateDateEntityColumn); set => SetColumnValue(SpeedMenuCreateDateEntityColumn, value); }
        public DateTime SpeedMenuModifyDate { get => GetColumnValue<DateTime>(SpeedMenuModifyDateEntityColumn); set => SetColumnValue(SpeedMenuModifyDateEntityColumn, value); }
        public DateTime SpeedMenuPageCreateDate { get => GetColumnValue<DateTime>(SpeedMenuPageCreateDateEntityColumn); set => SetColumnValue(SpeedMenuPageCreateDateEntityColumn, value); }
        public long SpeedMenuPageItem { get => GetColumnValue<long>(SpeedMenuPageItemEntityColumn); set => SetColumnValue(SpeedMenuPageItemEntityColumn, value); }
        public DateTime SpeedMenuPageItemCreateDate { get => GetColumnValue<DateTime>(SpeedMenuPageItemCreateDateEntityColumn); set => SetColumnValue(SpeedMenuPageItemCreateDateEntityColumn, value); }
        public DateTime SpeedMenuPageModifyDate { get => GetColumnValue<DateTime>(SpeedMenuPageModifyDateEntityColumn); set => SetColumnValue(SpeedMenuPageModifyDateEntityColumn, value); }
        public int TileSize { get => GetColumnValue<int>(TileSizeEntityColumn); set => SetColumnValue(TileSizeEntityColumn, value); }
        public bool Visible { get => GetColumnValue<bool>(VisibleEntityColumn); set => SetColumnValue(VisibleEntityColumn, value); }
        /// <summary>
        /// Each property's type argument repeats the type given to its descriptor, DateTime here.
        /// Changing one without the other makes the property and the column disagree.
        /// </summary>
        public DateTime SpeedMenuPageItemModifyDate { get => GetColumnValue<DateTime>(SpeedMenuPageItemModifyDateEntityColumn); set => SetColumnValue(SpeedMenuPageItemModifyDateEntityColumn, value); }
    }

    public sealed partial class viewSpeedMenuPageItemsFullDetail : viewSpeedMenuPageItemsFullDetailDataRow
    {
        public viewSpeedMenuPageItemsFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
