/*
 * Maps a settings row with Id and CompanyCode and offers Create as its factory. Create asks the
 * PersistenceManager for a new BPCSettings, fills Id from the manager's generator and copies the
 * company code. Only then does it add the entity to the manager, so the row is attached with both
 * columns already set.
 */
using System;
using System.Data;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class BPCSettingsDataRow : Entity
    {
        protected BPCSettingsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(BPCSettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(BPCSettings), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class BPCSettings : BPCSettingsDataRow
    {
        public BPCSettings(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new settings row for the caller's company (company code 0 without an ExCoreInfo), added to the manager.</summary>
        public static BPCSettings Create(PersistenceManager manager, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var e = manager.CreateEntity<BPCSettings>();
            // Generating the Id before AddToManager means the entity never sits in the manager
            // without its generated Id.
            manager.GenerateId(e, IdEntityColumn);
            e.CompanyCode = exCoreInfo?.CompanyCode ?? 0;
            e.AddToManager();
            return e;
        }
    }
}
