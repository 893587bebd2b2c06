/*
 * Maps a one-column result row holding an int UnmigratedCount. The abstract base declares the
 * EntityColumn and a property that reads and writes through it, and the sealed subclass only
 * forwards the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStorePriceMigrateCountDataRow : Entity
    {
        protected procStorePriceMigrateCountDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn UnmigratedCountEntityColumn = new EntityColumn(typeof(procStorePriceMigrateCount), "UnmigratedCount", typeof(int));
        public int UnmigratedCount { get => GetColumnValue<int>(UnmigratedCountEntityColumn); set => SetColumnValue(UnmigratedCountEntityColumn, value); }
    }

    public sealed partial class procStorePriceMigrateCount : procStorePriceMigrateCountDataRow
    {
        public procStorePriceMigrateCount(DataRowBuilder builder) : base(builder) { }
    }
}
