/*
 * Maps rows of viewWebQtyPushRequest_Api2Cart to entities with eleven typed columns. Beyond the
 * columns named as in viewWebQtyPushRequest_ASPDNSF, it adds A2CProductId as a nullable long and
 * LinkedWebProductId as a string. Static EntityColumn descriptors in the abstract base are shared
 * by every row, and each property reads and writes through GetColumnValue<T> and SetColumnValue.
 * The sealed subclass is the concrete type built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWebQtyPushRequest_Api2CartDataRow : Entity
    {
        protected viewWebQtyPushRequest_Api2CartDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone passes the extra true argument. CreateDate is declared right after CompanyCode
        /// here, an order that differs from the related views but changes nothing, since each
        /// property names its descriptor directly.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "ProductId", typeof(long));
        /// <summary>
        /// WebProductId and WebVariantId are strings, matching viewWebQtyPushRequest_ASPDNSF and
        /// not the long? columns of viewWebQtyPushRequest_Octopus and
        /// viewWebQtyPushRequest_Shopify.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "WebProductId", typeof(string));
        /// <summary>
        /// A2CProductId is declared as long?, so its property can return null, which the plain long
        /// columns in this class cannot.
        /// </summary>
        public static readonly EntityColumn A2CProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "A2CProductId", typeof(long?));
        /// <summary>
        /// LinkedWebProductId is a string like WebProductId and WebVariantId, so it can hold null
        /// as well.
        /// </summary>
        public static readonly EntityColumn LinkedWebProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "LinkedWebProductId", typeof(string));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Api2Cart), "WebVariantId", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        /// <summary>
        /// The getter asks for long? to match the descriptor; asking for long instead would differ
        /// from the type the column declares.
        /// </summary>
        public long? A2CProductId { get => GetColumnValue<long?>(A2CProductIdEntityColumn); set => SetColumnValue(A2CProductIdEntityColumn, value); }
        public string LinkedWebProductId { get => GetColumnValue<string>(LinkedWebProductIdEntityColumn); set => SetColumnValue(LinkedWebProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class viewWebQtyPushRequest_Api2Cart : viewWebQtyPushRequest_Api2CartDataRow
    {
        public viewWebQtyPushRequest_Api2Cart(DataRowBuilder builder) : base(builder) { }
    }
}
