/*
 * Holds one SmsConfig record with an account SID, auth token, sender number, phone region and
 * provider id for a company and optionally one inventory group, and gives a factory for new rows.
 * Create gets a blank entity from the manager and has the manager generate its Id. It then stamps
 * CompanyCode and both dates and adds the entity to the manager; the account, token, phone, region
 * and provider columns are left for the caller to fill. Failures are logged through the optional
 * logger and rethrown.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class SmsConfigDataRow : Entity
    {
        protected SmsConfigDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsConfig), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SmsConfig), "CompanyCode", typeof(long));
        /// <summary>
        /// InvGroupId is long? while CompanyCode is long, so CompanyCode cannot read back as null
        /// but InvGroupId can; Create leaves InvGroupId unset.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SmsConfig), "InvGroupId", typeof(long?));
        public static readonly EntityColumn AccountSIDEntityColumn = new EntityColumn(typeof(SmsConfig), "AccountSID", typeof(string));
        public static readonly EntityColumn AuthTokenEntityColumn = new EntityColumn(typeof(SmsConfig), "AuthToken", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SmsConfig), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn FromPhoneNumberEntityColumn = new EntityColumn(typeof(SmsConfig), "FromPhoneNumber", typeof(string));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SmsConfig), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn PhoneRegionEntityColumn = new EntityColumn(typeof(SmsConfig), "PhoneRegion", typeof(string));
        /// <summary>
        /// ProviderId is an int, unlike the long ids elsewhere in this table, and Create does not
        /// set it.
        /// </summary>
        public static readonly EntityColumn ProviderIdEntityColumn = new EntityColumn(typeof(SmsConfig), "ProviderId", typeof(int));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string AccountSID { get => GetColumnValue<string>(AccountSIDEntityColumn); set => SetColumnValue(AccountSIDEntityColumn, value); }
        public string AuthToken { get => GetColumnValue<string>(AuthTokenEntityColumn); set => SetColumnValue(AuthTokenEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string FromPhoneNumber { get => GetColumnValue<string>(FromPhoneNumberEntityColumn); set => SetColumnValue(FromPhoneNumberEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string PhoneRegion { get => GetColumnValue<string>(PhoneRegionEntityColumn); set => SetColumnValue(PhoneRegionEntityColumn, value); }
        public int ProviderId { get => GetColumnValue<int>(ProviderIdEntityColumn); set => SetColumnValue(ProviderIdEntityColumn, value); }
    }

    public sealed partial class SmsConfig : SmsConfigDataRow
    {
        public SmsConfig(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new SmsConfig of the company, added to the manager.</summary>
        public static SmsConfig Create(PersistenceManager manager, long companyCode, ILoggingService logger, string loggingLevel)
        {
            try
            {
                var e = manager.CreateEntity<SmsConfig>();
                // The Id is generated against IdEntityColumn before any other field is set or the
                // row is attached, so AddToManager sees an entity whose key is already filled in.
                manager.GenerateId(e, SmsConfigDataRow.IdEntityColumn);
                // CreateDate and ModifyDate both take local time from DateTime.Now, which is read
                // once for each. A brand-new row therefore starts with the two stamps equal or a
                // few ticks apart.
                e.CompanyCode = companyCode; e.CreateDate = DateTime.Now; e.ModifyDate = DateTime.Now;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
