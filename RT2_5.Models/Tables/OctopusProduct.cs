/*
 * Maps a product row to a typed IdeaBlade entity, holding a company's Sku text and a WebProductId
 * number under a generated Id. Each property reads and writes through the static column descriptor
 * declared beside it. The class has no factory, so rows come from the persistence layer's
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OctopusProductDataRow : Entity
    {
        protected OctopusProductDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column passed the extra true argument. Sku is free text, while
        /// WebProductId is a non-nullable long, so it cannot hold null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusProduct), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OctopusProduct), "CompanyCode", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(OctopusProduct), "Sku", typeof(string));
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(OctopusProduct), "WebProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public long WebProductId { get => GetColumnValue<long>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
    }

    public sealed partial class OctopusProduct : OctopusProductDataRow
    {
        public OctopusProduct(DataRowBuilder builder) : base(builder) { }
    }
}
