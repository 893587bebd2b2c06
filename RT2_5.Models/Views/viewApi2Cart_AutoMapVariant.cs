/*
 * Maps a five-column view to an entity: a company code, a key-flagged Id, a product id, and the
 * web product and variant ids as strings. Properties read and write through the static
 * descriptors, and the sealed subclass supplies the public DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewApi2Cart_AutoMapVariantDataRow : Entity
    {
        protected viewApi2Cart_AutoMapVariantDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewApi2Cart_AutoMapVariant), "CompanyCode", typeof(long));
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewApi2Cart_AutoMapVariant), "Id", typeof(long), true);
        /// <summary>
        /// ProductId is declared plain long here, unlike the long? used for ProductId in the
        /// ASPDNSF views, so this property's type has no null value.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewApi2Cart_AutoMapVariant), "ProductId", typeof(long));
        /// <summary>
        /// The web-side identifiers are held as strings, while the company code, Id and ProductId
        /// are long.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewApi2Cart_AutoMapVariant), "WebProductId", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewApi2Cart_AutoMapVariant), "WebVariantId", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class viewApi2Cart_AutoMapVariant : viewApi2Cart_AutoMapVariantDataRow
    {
        /// <summary>
        /// Only forwards the builder to the base.
        /// </summary>
        public viewApi2Cart_AutoMapVariant(DataRowBuilder builder) : base(builder) { }
    }
}
