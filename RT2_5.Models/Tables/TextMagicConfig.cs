/*
 * Maps a configuration row, tied to a company and an inventory group and holding a base path
 * string, onto typed properties. It also offers a factory that creates, ids and registers a new
 * row. Create works in a fixed order inside one try block: create the entity, generate its Id, set
 * CompanyCode, add it to the manager, then return it.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class TextMagicConfigDataRow : Entity
    {
        protected TextMagicConfigDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TextMagicConfig), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TextMagicConfig), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(TextMagicConfig), "InvGroupId", typeof(long));
        public static readonly EntityColumn TextMagicBasePathEntityColumn = new EntityColumn(typeof(TextMagicConfig), "TextMagicBasePath", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string TextMagicBasePath { get => GetColumnValue<string>(TextMagicBasePathEntityColumn); set => SetColumnValue(TextMagicBasePathEntityColumn, value); }
    }

    public sealed partial class TextMagicConfig : TextMagicConfigDataRow
    {
        public TextMagicConfig(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new TextMagicConfig of the company, added to the manager.</summary>
        public static TextMagicConfig Create(PersistenceManager manager, long companyCode, ILoggingService logger, string loggingLevel)
        {
            // On any failure the exception is handed to the logger with the caller's logging
            // level, then rethrown with a bare throw, so the caller sees the original exception
            // and stack trace. A null logger is skipped by the ?. check.
            try
            {
                var e = manager.CreateEntity<TextMagicConfig>();
                // The Id is generated before AddToManager, so the row enters the manager with its
                // Id already filled.
                manager.GenerateId(e, TextMagicConfigDataRow.IdEntityColumn);
                e.CompanyCode = companyCode;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
