/*
 * Holds one Shift4Setting record with a company code and an access token string, and gives a
 * factory for new rows. Create asks the manager for a blank entity and has the manager generate
 * its Id. It then sets CompanyCode and only afterwards adds the entity to the manager; AccessToken
 * is left for the caller to set.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class Shift4SettingDataRow : Entity
    {
        protected Shift4SettingDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Shift4Setting), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Shift4Setting), "CompanyCode", typeof(long));
        public static readonly EntityColumn AccessTokenEntityColumn = new EntityColumn(typeof(Shift4Setting), "AccessToken", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string AccessToken { get => GetColumnValue<string>(AccessTokenEntityColumn); set => SetColumnValue(AccessTokenEntityColumn, value); }
    }

    public sealed partial class Shift4Setting : Shift4SettingDataRow
    {
        public Shift4Setting(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new Shift4Setting of the company, added to the manager.</summary>
        public static Shift4Setting Create(PersistenceManager manager, long companyCode, ILoggingService logger, string loggingLevel)
        {
            try
            {
                var e = manager.CreateEntity<Shift4Setting>();
                // The Id comes from the manager via IdEntityColumn before the row is attached, so
                // AddToManager receives an entity whose key is already filled in.
                manager.GenerateId(e, Shift4SettingDataRow.IdEntityColumn);
                e.CompanyCode = companyCode;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
