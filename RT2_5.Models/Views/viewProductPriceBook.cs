/*
 * Maps 14 columns, covering identity, several descriptions, sizes, color, SKUs and three decimal
 * cost and price figures, onto properties of viewProductPriceBook. As in the other row classes,
 * static descriptors bound to the sealed type feed the inherited GetColumnValue and
 * SetColumnValue. The sealed class adds only the constructor that forwards the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductPriceBookDataRow : Entity
    {
        /// <summary>
        /// Protected; only a derived type such as viewProductPriceBook passes a builder through to
        /// the Entity base.
        /// </summary>
        protected viewProductPriceBookDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor given true as a fourth argument. No column in this class uses
        /// a nullable value type, so every long and decimal property returns a value, never null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Id", typeof(long), true);
        /// <summary>
        /// AverageCost, CatalogPrice and LastCost are three independent decimal columns; nothing
        /// here derives one from another or computes a margin between them.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Description", typeof(string));
        /// <summary>
        /// Description through Description4 are four separate string columns, and no property here
        /// combines them.
        /// </summary>
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Description4", typeof(string));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "LastCost", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductPriceBook), "SkuExtended", typeof(string));
        /// <summary>
        /// Properties follow the descriptors in the same order and must keep the same CLR types,
        /// for instance decimal for AverageCost.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        /// <summary>
        /// For example, setting LastCost to 4.25m calls SetColumnValue(LastCostEntityColumn,
        /// 4.25m); AverageCost is not touched by that write.
        /// </summary>
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewProductPriceBook : viewProductPriceBookDataRow
    {
        /// <summary>
        /// Public constructor for row-creating code; the class is partial, so further members can
        /// be declared elsewhere.
        /// </summary>
        public viewProductPriceBook(DataRowBuilder builder) : base(builder) { }
    }
}
