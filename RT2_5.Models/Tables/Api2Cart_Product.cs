/*
 * Maps a web product row with a long Id and CompanyCode plus four string columns for SKU, name,
 * product id and description. Each property delegates to GetColumnValue or SetColumnValue with its
 * descriptor. Unlike ASPDNSF_Product, this class has no Published column and no navigation
 * property to its variants.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2Cart_ProductDataRow : Entity
    {
        /// <summary>
        /// The protected constructor just forwards the DataRowBuilder, and the sealed
        /// Api2Cart_Product is the concrete type the descriptors register.
        /// </summary>
        protected Api2Cart_ProductDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "CompanyCode", typeof(long));
        public static readonly EntityColumn WebSkuEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "WebSku", typeof(string));
        public static readonly EntityColumn WebNameEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "WebName", typeof(string));
        /// <summary>
        /// WebProductId is text, a column Api2Cart_Variant also stores, but no query in this class
        /// compares the two.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "WebProductId", typeof(string));
        public static readonly EntityColumn WebDescriptionEntityColumn = new EntityColumn(typeof(Api2Cart_Product), "WebDescription", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string WebSku { get => GetColumnValue<string>(WebSkuEntityColumn); set => SetColumnValue(WebSkuEntityColumn, value); }
        public string WebName { get => GetColumnValue<string>(WebNameEntityColumn); set => SetColumnValue(WebNameEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public string WebDescription { get => GetColumnValue<string>(WebDescriptionEntityColumn); set => SetColumnValue(WebDescriptionEntityColumn, value); }
    }

    public sealed partial class Api2Cart_Product : Api2Cart_ProductDataRow
    {
        public Api2Cart_Product(DataRowBuilder builder) : base(builder) { }
    }
}
