/*
 * Maps a WebQtyPushRequest row onto an entity holding an Id, a CompanyCode, a CreateDate, an
 * InvGroupId, an InvStoreQtyId, a ProductId and an IsProcessed flag. The abstract base holds a
 * static EntityColumn for each column and typed accessors that read and write through it, and the
 * sealed subclass only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WebQtyPushRequestDataRow : Entity
    {
        protected WebQtyPushRequestDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "CompanyCode", typeof(long));
        /// <summary>
        /// DateTime is a value type, so this property cannot report a missing date as null. The
        /// class itself never fills CreateDate in.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "InvGroupId", typeof(long));
        /// <summary>
        /// InvStoreQtyId and InvGroupId are separate long columns, and the class does not check
        /// that they agree.
        /// </summary>
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "InvStoreQtyId", typeof(long));
        /// <summary>
        /// This flag is named IsProcessed here but Processed in WebPricePushRequest, so code that
        /// handles both tables must use each type's own descriptor.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WebQtyPushRequest), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class WebQtyPushRequest : WebQtyPushRequestDataRow
    {
        public WebQtyPushRequest(DataRowBuilder builder) : base(builder) { }
    }
}
