/*
 * Gives typed access to the rows of a view with seven columns of mixed types. ProductId is a long
 * built with the trailing true flag. Sku, SkuExtended and Description are strings, CatalogPrice
 * and AverageCost are decimals, and IsUOM is a bool. Each property reads or writes through the
 * inherited GetColumnValue or SetColumnValue with its own static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetProductForDefectiveDataRow : Entity
    {
        protected viewGetProductForDefectiveDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "ProductId", typeof(long), true);
        /// <summary>
        /// Sku and SkuExtended are separate string columns, each with its own descriptor and
        /// property.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "SkuExtended", typeof(string));
        /// <summary>
        /// CatalogPrice and AverageCost are declared decimal, not double, in both the descriptor
        /// and the getter, so values move between row and property without a change of type.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "Description", typeof(string));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "AverageCost", typeof(decimal));
        /// <summary>
        /// IsUOM is a plain bool rather than bool?, both here and in its property.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewGetProductForDefective), "IsUOM", typeof(bool));
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// The decimal type argument matches the descriptor above; changing one means changing the
        /// other.
        /// </summary>
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
    }

    public sealed partial class viewGetProductForDefective : viewGetProductForDefectiveDataRow
    {
        public viewGetProductForDefective(DataRowBuilder builder) : base(builder) { }
    }
}
