/*
 * Maps rows of viewWebQtyPushRequest_ASPDNSF to entities with nine typed columns: ids, a company
 * code, an IsProcessed flag, a creation date and two string web identifiers. The abstract base
 * holds one static EntityColumn per column, shared by every instance. Each property reads or
 * writes through GetColumnValue<T> and SetColumnValue with its descriptor. The sealed subclass
 * only forwards a DataRowBuilder to the base and is the type the descriptors name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWebQtyPushRequest_ASPDNSFDataRow : Entity
    {
        protected viewWebQtyPushRequest_ASPDNSFDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "ProductId", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "CreateDate", typeof(DateTime));
        /// <summary>
        /// WebProductId and WebVariantId are strings here, while the matching columns in
        /// viewWebQtyPushRequest_Octopus and viewWebQtyPushRequest_Shopify are long?, so values
        /// cannot be copied between those views without conversion.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "WebProductId", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_ASPDNSF), "WebVariantId", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        /// <summary>
        /// As a non-nullable bool, IsProcessed always reads as true or false, never null.
        /// </summary>
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// Descriptor and property both use DateTime, so CreateDate cannot be null through this
        /// property; keep the two types in step when editing.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class viewWebQtyPushRequest_ASPDNSF : viewWebQtyPushRequest_ASPDNSFDataRow
    {
        public viewWebQtyPushRequest_ASPDNSF(DataRowBuilder builder) : base(builder) { }
    }
}
