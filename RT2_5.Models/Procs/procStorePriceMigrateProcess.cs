/*
 * Maps a two-column result row of int counts, CountCreate and CountUpdate. Each is exposed as a
 * property that gets and sets its value through a static EntityColumn registered on the sealed
 * type.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStorePriceMigrateProcessDataRow : Entity
    {
        protected procStorePriceMigrateProcessDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The two counts are separate columns, and no total is kept here: for 3 creates and 4
        /// updates, the combined 7 is not stored.
        /// </summary>
        public static readonly EntityColumn CountCreateEntityColumn = new EntityColumn(typeof(procStorePriceMigrateProcess), "CountCreate", typeof(int));
        public static readonly EntityColumn CountUpdateEntityColumn = new EntityColumn(typeof(procStorePriceMigrateProcess), "CountUpdate", typeof(int));
        public int CountCreate { get => GetColumnValue<int>(CountCreateEntityColumn); set => SetColumnValue(CountCreateEntityColumn, value); }
        public int CountUpdate { get => GetColumnValue<int>(CountUpdateEntityColumn); set => SetColumnValue(CountUpdateEntityColumn, value); }
    }

    public sealed partial class procStorePriceMigrateProcess : procStorePriceMigrateProcessDataRow
    {
        public procStorePriceMigrateProcess(DataRowBuilder builder) : base(builder) { }
    }
}
