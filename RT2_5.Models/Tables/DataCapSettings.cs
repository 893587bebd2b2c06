/*
 * Maps a card-payment settings row tied to a company and a workstation. It records which payment
 * kinds are enabled, the server and port to reach, an access token and which provider the row is
 * for. The provider is stored as a plain int in ProviderEnum, and the nested ProviderEnums type
 * names the two values the code defines. The DataRow class pairs each column's static descriptor
 * with a typed property, as elsewhere in the model.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class DataCapSettingsDataRow : Entity
    {
        protected DataCapSettingsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DataCapSettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(DataCapSettings), "CompanyCode", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(DataCapSettings), "WorkstationId", typeof(long));
        public static readonly EntityColumn EnableCreditEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnableCredit", typeof(bool));
        public static readonly EntityColumn EnablePrePaidEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnablePrePaid", typeof(bool));
        public static readonly EntityColumn EnableLoyaltyEntityColumn = new EntityColumn(typeof(DataCapSettings), "EnableLoyalty", typeof(bool));
        public static readonly EntityColumn Server1EntityColumn = new EntityColumn(typeof(DataCapSettings), "Server1", typeof(string));
        /// <summary>
        /// The port is typed long, so passing it to an API that takes an int needs a conversion.
        /// </summary>
        public static readonly EntityColumn IpPortEntityColumn = new EntityColumn(typeof(DataCapSettings), "IpPort", typeof(long));
        /// <summary>
        /// Inactive is stored beside the three Enable flags, and nothing in these classes combines
        /// them.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(DataCapSettings), "Inactive", typeof(bool));
        /// <summary>
        /// Stored as int, not as ProviderEnums, so callers cast it. For example (ProviderEnums)1 is
        /// SHIFT4 and a stored 0 casts to DATACAP. A value such as 2 still casts without error but
        /// matches neither named member.
        /// </summary>
        public static readonly EntityColumn ProviderEnumEntityColumn = new EntityColumn(typeof(DataCapSettings), "ProviderEnum", typeof(int));
        /// <summary>
        /// A plain string column like the others; the property neither masks nor transforms it.
        /// </summary>
        public static readonly EntityColumn AccessTokenEntityColumn = new EntityColumn(typeof(DataCapSettings), "AccessToken", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public bool EnableCredit { get => GetColumnValue<bool>(EnableCreditEntityColumn); set => SetColumnValue(EnableCreditEntityColumn, value); }
        public bool EnablePrePaid { get => GetColumnValue<bool>(EnablePrePaidEntityColumn); set => SetColumnValue(EnablePrePaidEntityColumn, value); }
        public bool EnableLoyalty { get => GetColumnValue<bool>(EnableLoyaltyEntityColumn); set => SetColumnValue(EnableLoyaltyEntityColumn, value); }
        public string Server1 { get => GetColumnValue<string>(Server1EntityColumn); set => SetColumnValue(Server1EntityColumn, value); }
        public long IpPort { get => GetColumnValue<long>(IpPortEntityColumn); set => SetColumnValue(IpPortEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public int ProviderEnum { get => GetColumnValue<int>(ProviderEnumEntityColumn); set => SetColumnValue(ProviderEnumEntityColumn, value); }
        public string AccessToken { get => GetColumnValue<string>(AccessTokenEntityColumn); set => SetColumnValue(AccessTokenEntityColumn, value); }
    }

    public sealed partial class DataCapSettings : DataCapSettingsDataRow
    {
        public DataCapSettings(DataRowBuilder builder) : base(builder) { }

        /// <summary>The card-payment providers a workstation's settings can name (the ProviderEnum column).</summary>
        public enum ProviderEnums { DATACAP = 0, SHIFT4 = 1 }
    }
}
