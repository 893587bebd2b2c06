/*
 * Gives typed access to one row of a thirteen-column product result. Static EntityColumn
 * descriptors are declared once per type and shared by every instance, and each pairs a column
 * name with its CLR type. Each property hands its descriptor to the inherited GetColumnValue or
 * SetColumnValue. Construction runs from the sealed class through this base to Entity, passing the
 * same DataRowBuilder along.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductQuickInfoDataRow : Entity
    {
        /// <summary>
        /// The class is abstract, so this runs only as part of building a viewProductQuickInfo or
        /// another subclass; it passes the builder to Entity and does nothing else.
        /// </summary>
        protected viewProductQuickInfoDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Each descriptor names typeof(viewProductQuickInfo), the sealed subclass, rather than
        /// this base. ProductId is the only column here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "ProductId", typeof(long), true);
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "SkuExtended", typeof(string));
        /// <summary>
        /// AverageCost and CatalogPrice are declared as decimal, so their properties read with
        /// GetColumnValue&lt;decimal&gt;; for every column in this file the generic argument
        /// matches the declared type.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Description", typeof(string));
        /// <summary>
        /// Inactive and IsUOM are the two bool columns.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Inactive", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "IsUOM", typeof(bool));
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "PrimaryImageUrl", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Size2", typeof(string));
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewProductQuickInfo), "Udf1", typeof(string));
        /// <summary>
        /// Each property is a thin pass-through. The getter asks Entity for the value stored under
        /// its descriptor, and the setter hands the new value to SetColumnValue with the same
        /// descriptor. The string in the descriptor is therefore the only link between a property
        /// and the row's data.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        public string PrimaryImageUrl { get => GetColumnValue<string>(PrimaryImageUrlEntityColumn); set => SetColumnValue(PrimaryImageUrlEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
    }

    public sealed partial class viewProductQuickInfo : viewProductQuickInfoDataRow
    {
        /// <summary>
        /// Forwards the builder unchanged; all columns and accessors come from
        /// viewProductQuickInfoDataRow.
        /// </summary>
        public viewProductQuickInfo(DataRowBuilder builder) : base(builder) { }
    }
}
