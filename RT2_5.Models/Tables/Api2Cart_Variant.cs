/*
 * Maps a web variant row holding ids for the company, the store product, the web product and the
 * web variant, plus an Inactive flag. Static descriptors carry each column's name and type, and
 * every property routes reads and writes through them. Unlike ASPDNSF_Variant, this class has no
 * lookup properties that follow ProductId or WebProductId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2Cart_VariantDataRow : Entity
    {
        protected Api2Cart_VariantDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "CompanyCode", typeof(long));
        /// <summary>
        /// ProductId is a long, the type of Product's Id, while WebProductId and WebVariantId are
        /// strings.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "ProductId", typeof(long));
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "WebProductId", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "WebVariantId", typeof(string));
        /// <summary>
        /// Inactive is a non-nullable bool. ASPDNSF_Variant has no such column, so code handling
        /// both variant types cannot reach it through a shared member.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Api2Cart_Variant), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class Api2Cart_Variant : Api2Cart_VariantDataRow
    {
        public Api2Cart_Variant(DataRowBuilder builder) : base(builder) { }
    }
}
