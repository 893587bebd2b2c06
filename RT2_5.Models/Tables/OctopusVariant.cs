/*
 * Maps a variant row to a typed IdeaBlade entity, holding the SkuExtended text and a WebVariantId
 * number for a company under a generated Id. The properties read and write only through their
 * static column descriptors, and the sealed subclass adds nothing but the builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OctopusVariantDataRow : Entity
    {
        protected OctopusVariantDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusVariant), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OctopusVariant), "CompanyCode", typeof(long));
        /// <summary>
        /// SkuExtended is stored as plain text with no format check here. WebVariantId is a
        /// non-nullable long, so neither property validates or derives its value.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(OctopusVariant), "SkuExtended", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(OctopusVariant), "WebVariantId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long WebVariantId { get => GetColumnValue<long>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class OctopusVariant : OctopusVariantDataRow
    {
        public OctopusVariant(DataRowBuilder builder) : base(builder) { }
    }
}
