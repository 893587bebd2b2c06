/*
 * Maps a web product row with eight columns and adds one navigation property that finds its
 * variants. The DataRow class holds the descriptors and accessors. The sealed class adds
 * ASPDNSF_Variants, which asks the entity's PersistenceManager for every ASPDNSF_Variant whose
 * WebProductId string equals this product's WebProductId. The link therefore runs on the shared
 * WebProductId text, not on Id, and ASPDNSF_Variant's ASPDNSF_Product property follows the same
 * column back.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_ProductDataRow : Entity
    {
        /// <summary>
        /// The protected constructor only forwards the builder, so entities are built through the
        /// sealed ASPDNSF_Product subclass.
        /// </summary>
        protected ASPDNSF_ProductDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "Id", typeof(long), true);
        /// <summary>
        /// WebProductId is a string, and it is the value both navigation properties between
        /// products and variants compare with EQ.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "WebProductId", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "CompanyCode", typeof(long));
        public static readonly EntityColumn WebSkuEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "WebSku", typeof(string));
        public static readonly EntityColumn WebProductGUIDEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "WebProductGUID", typeof(string));
        public static readonly EntityColumn WebNameEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "WebName", typeof(string));
        public static readonly EntityColumn WebDescriptionEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "WebDescription", typeof(string));
        public static readonly EntityColumn PublishedEntityColumn = new EntityColumn(typeof(ASPDNSF_Product), "Published", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string WebSku { get => GetColumnValue<string>(WebSkuEntityColumn); set => SetColumnValue(WebSkuEntityColumn, value); }
        public string WebProductGUID { get => GetColumnValue<string>(WebProductGUIDEntityColumn); set => SetColumnValue(WebProductGUIDEntityColumn, value); }
        public string WebName { get => GetColumnValue<string>(WebNameEntityColumn); set => SetColumnValue(WebNameEntityColumn, value); }
        public string WebDescription { get => GetColumnValue<string>(WebDescriptionEntityColumn); set => SetColumnValue(WebDescriptionEntityColumn, value); }
        public bool Published { get => GetColumnValue<bool>(PublishedEntityColumn); set => SetColumnValue(PublishedEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_Product : ASPDNSF_ProductDataRow
    {
        /// <summary>
        /// ASPDNSF_Variants below builds a new RdbQuery on every read, so changing WebProductId
        /// changes which variants the next read returns.
        /// </summary>
        public ASPDNSF_Product(DataRowBuilder builder) : base(builder) { }

        /// <summary>The web variants of this web product.</summary>
        public EntityList<ASPDNSF_Variant> ASPDNSF_Variants =>
            PersistenceManager.GetEntities<ASPDNSF_Variant>(new RdbQuery(typeof(ASPDNSF_Variant), ASPDNSF_VariantDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, WebProductId));
    }
}
