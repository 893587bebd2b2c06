/*
 * Maps one tile on a speed menu page onto typed properties: which product it shows, where it sits,
 * its colours, its size and which details it displays. SpeedMenuPageItemDataRow holds the static
 * descriptors and accessors. SpeedMenuPageItem adds Product, which looks up the Product whose Id
 * equals this row's ProductId. SpeedMenuPage.SpeedMenuPageItems reaches these rows through
 * SpeedMenuPageIdEntityColumn, which puts the item at the bottom of the menu, page, item chain.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class SpeedMenuPageItemDataRow : Entity
    {
        protected SpeedMenuPageItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "CompanyCode", typeof(long));
        /// <summary>
        /// ProductId is a non-nullable long, so the Product lookup runs on it unconditionally.
        /// Transaction.Customer, by contrast, checks its nullable key first.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ProductId", typeof(long));
        /// <summary>
        /// ColorARGB and FontColorARGB are held as strings. Nothing here parses or validates them,
        /// so their format is set by the code that writes and reads them.
        /// </summary>
        public static readonly EntityColumn ColorARGBEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ColorARGB", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn FontColorARGBEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "FontColorARGB", typeof(string));
        /// <summary>
        /// ItemIndex is an int with no check for gaps or duplicates among the items of the same
        /// page. Any ordering is left to callers.
        /// </summary>
        public static readonly EntityColumn ItemIndexEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ItemIndex", typeof(int));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// The five Show flags and Visible are independent booleans. No rule here ties ShowColor to
        /// ColorARGB being set, or ShowPrice to the product having a price.
        /// </summary>
        public static readonly EntityColumn ShowColorEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ShowColor", typeof(bool));
        public static readonly EntityColumn ShowImageEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ShowImage", typeof(bool));
        public static readonly EntityColumn ShowPriceEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ShowPrice", typeof(bool));
        public static readonly EntityColumn ShowSKUEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ShowSKU", typeof(bool));
        public static readonly EntityColumn ShowSizeEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "ShowSize", typeof(bool));
        /// <summary>
        /// TileSize is a plain int with no range check here.
        /// </summary>
        public static readonly EntityColumn TileSizeEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "TileSize", typeof(int));
        public static readonly EntityColumn VisibleEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "Visible", typeof(bool));
        /// <summary>
        /// Public so that SpeedMenuPage.SpeedMenuPageItems can filter on it, so both must keep
        /// naming the same SpeedMenuPageId column.
        /// </summary>
        public static readonly EntityColumn SpeedMenuPageIdEntityColumn = new EntityColumn(typeof(SpeedMenuPageItem), "SpeedMenuPageId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string ColorARGB { get => GetColumnValue<string>(ColorARGBEntityColumn); set => SetColumnValue(ColorARGBEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string FontColorARGB { get => GetColumnValue<string>(FontColorARGBEntityColumn); set => SetColumnValue(FontColorARGBEntityColumn, value); }
        public int ItemIndex { get => GetColumnValue<int>(ItemIndexEntityColumn); set => SetColumnValue(ItemIndexEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool ShowColor { get => GetColumnValue<bool>(ShowColorEntityColumn); set => SetColumnValue(ShowColorEntityColumn, value); }
        public bool ShowImage { get => GetColumnValue<bool>(ShowImageEntityColumn); set => SetColumnValue(ShowImageEntityColumn, value); }
        public bool ShowPrice { get => GetColumnValue<bool>(ShowPriceEntityColumn); set => SetColumnValue(ShowPriceEntityColumn, value); }
        public bool ShowSKU { get => GetColumnValue<bool>(ShowSKUEntityColumn); set => SetColumnValue(ShowSKUEntityColumn, value); }
        public bool ShowSize { get => GetColumnValue<bool>(ShowSizeEntityColumn); set => SetColumnValue(ShowSizeEntityColumn, value); }
        public int TileSize { get => GetColumnValue<int>(TileSizeEntityColumn); set => SetColumnValue(TileSizeEntityColumn, value); }
        public bool Visible { get => GetColumnValue<bool>(VisibleEntityColumn); set => SetColumnValue(VisibleEntityColumn, value); }
        public long SpeedMenuPageId { get => GetColumnValue<long>(SpeedMenuPageIdEntityColumn); set => SetColumnValue(SpeedMenuPageIdEntityColumn, value); }
    }

    public sealed partial class SpeedMenuPageItem : SpeedMenuPageItemDataRow
    {
        /// <summary>
        /// Product is rebuilt on every read as a fresh RdbQuery on ProductDataRow.IdEntityColumn.
        /// Repeated reads in a loop each go back through the PersistenceManager, so keep the result
        /// in a local when it is needed more than once.
        /// </summary>
        public SpeedMenuPageItem(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Product this row's ProductId points to, or the null Product.</summary>
        public Product Product => PersistenceManager.GetEntity<Product>(new RdbQuery(typeof(Product), ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductId));
    }
}
