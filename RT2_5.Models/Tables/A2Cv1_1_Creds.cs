/*
 * Maps a row that holds string keys, a cart type, site details, and several sync flags and dates
 * for one web store provider. Each property reads and writes through its matching static
 * EntityColumn, so the column's name and type and the property's type argument must stay in step.
 * The sealed A2Cv1_1_Creds is the concrete type named in every column and the one built from a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_CredsDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so rows are built only through the sealed subclass's
        /// constructor, which passes the builder on to Entity.
        /// </summary>
        protected A2Cv1_1_CredsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "WebStoreProviderId", typeof(long));
        /// <summary>
        /// IsValid is stored like any other flag, and nothing in this class sets or checks it.
        /// </summary>
        public static readonly EntityColumn IsValidEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "IsValid", typeof(bool));
        /// <summary>
        /// ApiKey and StoreKey are plain string columns, and this class stores them as given
        /// without changing them.
        /// </summary>
        public static readonly EntityColumn ApiKeyEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "ApiKey", typeof(string));
        public static readonly EntityColumn StoreKeyEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "StoreKey", typeof(string));
        public static readonly EntityColumn CartTypeEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "CartType", typeof(string));
        /// <summary>
        /// CreateDate, ModifyDate and MinOrderModifiedAt are declared as non-nullable DateTime,
        /// unlike the DateTime? web dates on the order table, so their properties are typed
        /// DateTime rather than DateTime?.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn SiteNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "SiteName", typeof(string));
        public static readonly EntityColumn SiteUrlEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "SiteUrl", typeof(string));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// SyncQtysByWarehouse and DefaultWarehouseId are independent columns, and nothing here
        /// requires one to be set when the other is.
        /// </summary>
        public static readonly EntityColumn SyncQtysByWarehouseEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "SyncQtysByWarehouse", typeof(bool));
        /// <summary>
        /// DefaultWarehouseId is typed string, while the record's own ids are long.
        /// </summary>
        public static readonly EntityColumn DefaultWarehouseIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "DefaultWarehouseId", typeof(string));
        public static readonly EntityColumn MinOrderModifiedAtEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "MinOrderModifiedAt", typeof(DateTime));
        public static readonly EntityColumn IsWholesaleCartEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "IsWholesaleCart", typeof(bool));
        public static readonly EntityColumn PushProductsAsPublishedEntityColumn = new EntityColumn(typeof(A2Cv1_1_Creds), "PushProductsAsPublished", typeof(bool));
        /// <summary>
        /// Each property's type argument matches the type given to its column above. Changing one
        /// without the other makes the getter ask for a type the column does not declare.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public bool IsValid { get => GetColumnValue<bool>(IsValidEntityColumn); set => SetColumnValue(IsValidEntityColumn, value); }
        public string ApiKey { get => GetColumnValue<string>(ApiKeyEntityColumn); set => SetColumnValue(ApiKeyEntityColumn, value); }
        public string StoreKey { get => GetColumnValue<string>(StoreKeyEntityColumn); set => SetColumnValue(StoreKeyEntityColumn, value); }
        public string CartType { get => GetColumnValue<string>(CartTypeEntityColumn); set => SetColumnValue(CartTypeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string SiteName { get => GetColumnValue<string>(SiteNameEntityColumn); set => SetColumnValue(SiteNameEntityColumn, value); }
        public string SiteUrl { get => GetColumnValue<string>(SiteUrlEntityColumn); set => SetColumnValue(SiteUrlEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool SyncQtysByWarehouse { get => GetColumnValue<bool>(SyncQtysByWarehouseEntityColumn); set => SetColumnValue(SyncQtysByWarehouseEntityColumn, value); }
        public string DefaultWarehouseId { get => GetColumnValue<string>(DefaultWarehouseIdEntityColumn); set => SetColumnValue(DefaultWarehouseIdEntityColumn, value); }
        public DateTime MinOrderModifiedAt { get => GetColumnValue<DateTime>(MinOrderModifiedAtEntityColumn); set => SetColumnValue(MinOrderModifiedAtEntityColumn, value); }
        public bool IsWholesaleCart { get => GetColumnValue<bool>(IsWholesaleCartEntityColumn); set => SetColumnValue(IsWholesaleCartEntityColumn, value); }
        public bool PushProductsAsPublished { get => GetColumnValue<bool>(PushProductsAsPublishedEntityColumn); set => SetColumnValue(PushProductsAsPublishedEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Creds : A2Cv1_1_CredsDataRow
    {
        /// <summary>
        /// This public constructor materialises rows and adds nothing beyond the base.
        /// </summary>
        public A2Cv1_1_Creds(DataRowBuilder builder) : base(builder) { }
    }
}
