/*
 * Maps rows of viewWebQtyPushRequest_Shopify to entities with ten typed columns: those of
 * viewWebQtyPushRequest_Octopus, including nullable long web ids, plus a long RTStoreId. Static
 * EntityColumn descriptors in the abstract base are shared by every row. Each property reads or
 * writes its value by handing its descriptor to GetColumnValue<T> or SetColumnValue. The sealed
 * subclass only passes a DataRowBuilder to the base and is the type every descriptor names.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWebQtyPushRequest_ShopifyDataRow : Entity
    {
        protected viewWebQtyPushRequest_ShopifyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor passed the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "ProductId", typeof(long));
        /// <summary>
        /// RTStoreId is the one column this view adds over viewWebQtyPushRequest_Octopus. It is a
        /// non-nullable long, so its property cannot return null.
        /// </summary>
        public static readonly EntityColumn RTStoreIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "RTStoreId", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "CreateDate", typeof(DateTime));
        /// <summary>
        /// WebProductId and WebVariantId are long? here, not strings as in
        /// viewWebQtyPushRequest_ASPDNSF, so values do not move between those types without
        /// conversion.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "WebProductId", typeof(long?));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Shopify), "WebVariantId", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long RTStoreId { get => GetColumnValue<long>(RTStoreIdEntityColumn); set => SetColumnValue(RTStoreIdEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long? WebProductId { get => GetColumnValue<long?>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        /// <summary>
        /// Reading WebVariantId.Value when the property is null throws InvalidOperationException,
        /// so check HasValue first.
        /// </summary>
        public long? WebVariantId { get => GetColumnValue<long?>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class viewWebQtyPushRequest_Shopify : viewWebQtyPushRequest_ShopifyDataRow
    {
        public viewWebQtyPushRequest_Shopify(DataRowBuilder builder) : base(builder) { }
    }
}
