/*
 * Maps rows of viewWebQtyPushRequest_Octopus to entities with nine typed columns. They are named
 * like those of viewWebQtyPushRequest_ASPDNSF, but WebProductId and WebVariantId are held as
 * nullable longs instead of strings. The abstract base declares a static EntityColumn per column,
 * shared by every instance, and each property reads or writes through GetColumnValue<T> and
 * SetColumnValue with its descriptor. The sealed subclass forwards a DataRowBuilder to the base
 * and is the type the descriptors are bound to.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWebQtyPushRequest_OctopusDataRow : Entity
    {
        protected viewWebQtyPushRequest_OctopusDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id descriptor passes the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "InvGroupId", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "IsProcessed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "ProductId", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "CreateDate", typeof(DateTime));
        /// <summary>
        /// Both web id descriptors use typeof(long?), and their properties below read them with the
        /// same long? argument, so the two must change together.
        /// </summary>
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "WebProductId", typeof(long?));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewWebQtyPushRequest_Octopus), "WebVariantId", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        /// <summary>
        /// Because these properties are long?, a caller must test for null before using the value
        /// as a number. For example, reading WebProductId.Value when it is null throws
        /// InvalidOperationException.
        /// </summary>
        public long? WebProductId { get => GetColumnValue<long?>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public long? WebVariantId { get => GetColumnValue<long?>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
    }

    public sealed partial class viewWebQtyPushRequest_Octopus : viewWebQtyPushRequest_OctopusDataRow
    {
        public viewWebQtyPushRequest_Octopus(DataRowBuilder builder) : base(builder) { }
    }
}
