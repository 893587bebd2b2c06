/*
 * Maps a web variant row and adds two lookups from it. ASPDNSF_Product finds the web product whose
 * WebProductId string equals the variant's. Product finds the store product whose Id equals the
 * variant's long ProductId. The variant thus ties the web catalog to the store's own products
 * through two different keys.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_VariantDataRow : Entity
    {
        protected ASPDNSF_VariantDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_Variant), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ASPDNSF_Variant), "CompanyCode", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ASPDNSF_Variant), "ProductId", typeof(long));
        /// <summary>
        /// WebProductId must hold the same text as the parent's ASPDNSF_Product.WebProductId,
        /// because ASPDNSF_Product here and ASPDNSF_Variants on the product both compare this
        /// column with EQ.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(ASPDNSF_Variant), "WebProductId", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(ASPDNSF_Variant), "WebVariantId", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_Variant : ASPDNSF_VariantDataRow
    {
        /// <summary>
        /// Both lookups below build a fresh RdbQuery on each read and use GetEntity, which returns
        /// one entity rather than a list. For example, a variant with ProductId 42 asks for the
        /// Product row whose Id is 42.
        /// </summary>
        public ASPDNSF_Variant(DataRowBuilder builder) : base(builder) { }

        /// <summary>The web product this variant belongs to.</summary>
        public ASPDNSF_Product ASPDNSF_Product =>
            PersistenceManager.GetEntity<ASPDNSF_Product>(new RdbQuery(typeof(ASPDNSF_Product), ASPDNSF_ProductDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, WebProductId));

        /// <summary>The store's product the variant is mapped to.</summary>
        public Product Product =>
            PersistenceManager.GetEntity<Product>(new RdbQuery(typeof(Product), ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductId));
    }
}
