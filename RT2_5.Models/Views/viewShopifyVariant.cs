/*
 * Exposes a seventeen-column variant view as typed properties. Each column has a static
 * EntityColumn descriptor giving its name and CLR type. Each property passes that descriptor to
 * the inherited GetColumnValue or SetColumnValue, so a property's type and its descriptor's type
 * must change together. Three columns are declared nullable: RTProductFKId, ShopifyInventoryItemId
 * and Weight. The rest are non-nullable value types or strings. The sealed subclass adds only the
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewShopifyVariantDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected so that only the sealed subclass can create the row. Rows
        /// come from the table machinery because DataRowBuilder cannot be built directly.
        /// </summary>
        protected viewShopifyVariantDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only RTPKId receives the fourth true argument. RTShopifyStoreFKId, ShopifyProductId and
        /// ShopifyVariantId are registered as ordinary long columns.
        /// </summary>
        public static readonly EntityColumn RTPKIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "RTPKId", typeof(long), true);
        public static readonly EntityColumn RTShopifyStoreFKIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "RTShopifyStoreFKId", typeof(long));
        public static readonly EntityColumn ShopifyProductIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "ShopifyProductId", typeof(long));
        public static readonly EntityColumn TitleEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Title", typeof(string));
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Barcode", typeof(string));
        /// <summary>
        /// InventoryPolicy is held as free text, and nothing in this class limits it to a fixed set
        /// of values.
        /// </summary>
        public static readonly EntityColumn InventoryPolicyEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "InventoryPolicy", typeof(string));
        /// <summary>
        /// Option1, Option2 and Option3 are three independent string columns. The class neither
        /// combines them nor relates them to Title.
        /// </summary>
        public static readonly EntityColumn Option1EntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Option1", typeof(string));
        public static readonly EntityColumn Option2EntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Option2", typeof(string));
        public static readonly EntityColumn Option3EntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Option3", typeof(string));
        /// <summary>
        /// Price is decimal, so an amount such as 19.99 is kept as an exact base-10 fraction,
        /// without the binary rounding a double would introduce.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Price", typeof(decimal));
        /// <summary>
        /// The long? type lets RTProductFKId hold no value. ShopifyProductId, by contrast, is
        /// declared as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn RTProductFKIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "RTProductFKId", typeof(long?));
        public static readonly EntityColumn ShopifyInventoryItemIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "ShopifyInventoryItemId", typeof(long?));
        public static readonly EntityColumn ShopifyVariantIdEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "ShopifyVariantId", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Sku", typeof(string));
        public static readonly EntityColumn TaxableEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Taxable", typeof(bool));
        /// <summary>
        /// Weight is decimal? and WeightUnit is a separate string column. The class does no unit
        /// conversion, so a Weight of 2.5 has to be read together with WeightUnit.
        /// </summary>
        public static readonly EntityColumn WeightEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "Weight", typeof(decimal?));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewShopifyVariant), "WeightUnit", typeof(string));
        public long RTPKId { get => GetColumnValue<long>(RTPKIdEntityColumn); set => SetColumnValue(RTPKIdEntityColumn, value); }
        public long RTShopifyStoreFKId { get => GetColumnValue<long>(RTShopifyStoreFKIdEntityColumn); set => SetColumnValue(RTShopifyStoreFKIdEntityColumn, value); }
        public long ShopifyProductId { get => GetColumnValue<long>(ShopifyProductIdEntityColumn); set => SetColumnValue(ShopifyProductIdEntityColumn, value); }
        public string Title { get => GetColumnValue<string>(TitleEntityColumn); set => SetColumnValue(TitleEntityColumn, value); }
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public string InventoryPolicy { get => GetColumnValue<string>(InventoryPolicyEntityColumn); set => SetColumnValue(InventoryPolicyEntityColumn, value); }
        public string Option1 { get => GetColumnValue<string>(Option1EntityColumn); set => SetColumnValue(Option1EntityColumn, value); }
        public string Option2 { get => GetColumnValue<string>(Option2EntityColumn); set => SetColumnValue(Option2EntityColumn, value); }
        public string Option3 { get => GetColumnValue<string>(Option3EntityColumn); set => SetColumnValue(Option3EntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        /// <summary>
        /// Reads with long? as the type argument so the property can return null. Callers must
        /// check HasValue before reading Value, because Value throws InvalidOperationException when
        /// empty.
        /// </summary>
        public long? RTProductFKId { get => GetColumnValue<long?>(RTProductFKIdEntityColumn); set => SetColumnValue(RTProductFKIdEntityColumn, value); }
        public long? ShopifyInventoryItemId { get => GetColumnValue<long?>(ShopifyInventoryItemIdEntityColumn); set => SetColumnValue(ShopifyInventoryItemIdEntityColumn, value); }
        public long ShopifyVariantId { get => GetColumnValue<long>(ShopifyVariantIdEntityColumn); set => SetColumnValue(ShopifyVariantIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        /// <summary>
        /// Taxable is declared as a non-nullable bool, unlike the three nullable columns of this
        /// class.
        /// </summary>
        public bool Taxable { get => GetColumnValue<bool>(TaxableEntityColumn); set => SetColumnValue(TaxableEntityColumn, value); }
        public decimal? Weight { get => GetColumnValue<decimal?>(WeightEntityColumn); set => SetColumnValue(WeightEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
    }

    public sealed partial class viewShopifyVariant : viewShopifyVariantDataRow
    {
        public viewShopifyVariant(DataRowBuilder builder) : base(builder) { }
    }
}
