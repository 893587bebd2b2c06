/*
 * Maps a provider configuration row with a name, three string credential columns, a nullable
 * last-sync time, an Active flag, and creation and modification times. Every property routes
 * through a static EntityColumn descriptor to the underlying data row. The sealed class adds only
 * its constructor, so no code here checks, fills or changes any of these values.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CRMProviderConfigDataRow : Entity
    {
        protected CRMProviderConfigDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "Name", typeof(string));
        /// <summary>
        /// ApiKey, PublicKey and Token are ordinary string columns, and these accessors read and
        /// write them as given, with no transformation.
        /// </summary>
        public static readonly EntityColumn ApiKeyEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "ApiKey", typeof(string));
        public static readonly EntityColumn PublicKeyEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "PublicKey", typeof(string));
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "Token", typeof(string));
        /// <summary>
        /// LastSyncDate is the only nullable column here, declared DateTime? and read with
        /// GetColumnValue&lt;DateTime?&gt;, so a row can carry no sync time. CreateDate and
        /// ModifyDate are non-nullable.
        /// </summary>
        public static readonly EntityColumn LastSyncDateEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "LastSyncDate", typeof(DateTime?));
        /// <summary>
        /// Active is a non-nullable bool set only through this property, and nothing in this class
        /// changes it when LastSyncDate changes.
        /// </summary>
        public static readonly EntityColumn ActiveEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "Active", typeof(bool));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(CRMProviderConfig), "ModifyDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public string ApiKey { get => GetColumnValue<string>(ApiKeyEntityColumn); set => SetColumnValue(ApiKeyEntityColumn, value); }
        public string PublicKey { get => GetColumnValue<string>(PublicKeyEntityColumn); set => SetColumnValue(PublicKeyEntityColumn, value); }
        public string Token { get => GetColumnValue<string>(TokenEntityColumn); set => SetColumnValue(TokenEntityColumn, value); }
        public DateTime? LastSyncDate { get => GetColumnValue<DateTime?>(LastSyncDateEntityColumn); set => SetColumnValue(LastSyncDateEntityColumn, value); }
        public bool Active { get => GetColumnValue<bool>(ActiveEntityColumn); set => SetColumnValue(ActiveEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public sealed partial class CRMProviderConfig : CRMProviderConfigDataRow
    {
        public CRMProviderConfig(DataRowBuilder builder) : base(builder) { }
    }
}
