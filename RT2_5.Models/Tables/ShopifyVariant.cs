/*
 * Gives one ShopifyVariant record typed access to sixteen columns covering keys, price, options,
 * weight and identifiers. Each is declared as a static EntityColumn and reached by a property that
 * calls GetColumnValue and SetColumnValue with the matching CLR type. Nullable columns are
 * declared as long? or decimal? in both the EntityColumn and the property, so only those
 * properties can return null among the value-typed ones. The sealed ShopifyVariant adds only a
 * constructor that forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyVariantDataRow : Entity
    {
        protected ShopifyVariantDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// RTPKId is the one column built with the trailing true argument, as in ShopifyProduct.
        /// </summary>
        public static readonly EntityColumn RTPKIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "RTPKId", typeof(long), true);
        /// <summary>
        /// RTProductFKId is long?, while RTShopifyStoreFKId and ShopifyProductId are plain long.
        /// Only this one of the three may read back as null, so callers test HasValue before using
        /// it as a long.
        /// </summary>
        public static readonly EntityColumn RTProductFKIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "RTProductFKId", typeof(long?));
        public static readonly EntityColumn RTShopifyStoreFKIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "RTShopifyStoreFKId", typeof(long));
        public static readonly EntityColumn ShopifyVariantIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "ShopifyVariantId", typeof(long));
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Barcode", typeof(string));
        /// <summary>
        /// Option1 to Option3 are three independent string columns; nothing here requires them to
        /// be filled in order.
        /// </summary>
        public static readonly EntityColumn Option1EntityColumn = new EntityColumn(typeof(ShopifyVariant), "Option1", typeof(string));
        public static readonly EntityColumn Option2EntityColumn = new EntityColumn(typeof(ShopifyVariant), "Option2", typeof(string));
        public static readonly EntityColumn Option3EntityColumn = new EntityColumn(typeof(ShopifyVariant), "Option3", typeof(string));
        /// <summary>
        /// Price is a non-nullable decimal while Weight is decimal?. A variant can lack a weight,
        /// but its Price property yields a decimal, never null.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Price", typeof(decimal));
        /// <summary>
        /// ShopifyInventoryItemId is long? here but long in ShopifyInventoryItem. When the two are
        /// compared with ==, C# lifts the comparison to nullable, so a null here matches no
        /// ShopifyInventoryItem value.
        /// </summary>
        public static readonly EntityColumn ShopifyInventoryItemIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "ShopifyInventoryItemId", typeof(long?));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Sku", typeof(string));
        /// <summary>
        /// Taxable is a bool column, like IsTaxable on ShippingMethod, read as a non-nullable bool.
        /// </summary>
        public static readonly EntityColumn TaxableEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Taxable", typeof(bool));
        public static readonly EntityColumn TitleEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Title", typeof(string));
        /// <summary>
        /// WeightUnit is a separate free string; nothing in this class ties its text to the Weight
        /// number.
        /// </summary>
        public static readonly EntityColumn WeightEntityColumn = new EntityColumn(typeof(ShopifyVariant), "Weight", typeof(decimal?));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(ShopifyVariant), "WeightUnit", typeof(string));
        public static readonly EntityColumn ShopifyProductIdEntityColumn = new EntityColumn(typeof(ShopifyVariant), "ShopifyProductId", typeof(long));
        public long RTPKId { get => GetColumnValue<long>(RTPKIdEntityColumn); set => SetColumnValue(RTPKIdEntityColumn, value); }
        public long? RTProductFKId { get => GetColumnValue<long?>(RTProductFKIdEntityColumn); set => SetColumnValue(RTProductFKIdEntityColumn, value); }
        public long RTShopifyStoreFKId { get => GetColumnValue<long>(RTShopifyStoreFKIdEntityColumn); set => SetColumnValue(RTShopifyStoreFKIdEntityColumn, value); }
        public long ShopifyVariantId { get => GetColumnValue<long>(ShopifyVariantIdEntityColumn); set => SetColumnValue(ShopifyVariantIdEntityColumn, value); }
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public string Option1 { get => GetColumnValue<string>(Option1EntityColumn); set => SetColumnValue(Option1EntityColumn, value); }
        public string Option2 { get => GetColumnValue<string>(Option2EntityColumn); set => SetColumnValue(Option2EntityColumn, value); }
        public string Option3 { get => GetColumnValue<string>(Option3EntityColumn); set => SetColumnValue(Option3EntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public long? ShopifyInventoryItemId { get => GetColumnValue<long?>(ShopifyInventoryItemIdEntityColumn); set => SetColumnValue(ShopifyInventoryItemIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public bool Taxable { get => GetColumnValue<bool>(TaxableEntityColumn); set => SetColumnValue(TaxableEntityColumn, value); }
        public string Title { get => GetColumnValue<string>(TitleEntityColumn); set => SetColumnValue(TitleEntityColumn, value); }
        public decimal? Weight { get => GetColumnValue<decimal?>(WeightEntityColumn); set => SetColumnValue(WeightEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        public long ShopifyProductId { get => GetColumnValue<long>(ShopifyProductIdEntityColumn); set => SetColumnValue(ShopifyProductIdEntityColumn, value); }
    }

    public sealed partial class ShopifyVariant : ShopifyVariantDataRow
    {
        public ShopifyVariant(DataRowBuilder builder) : base(builder) { }
    }
}
