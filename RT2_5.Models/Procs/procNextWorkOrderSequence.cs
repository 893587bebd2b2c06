/*
 * Row type with a single long NextWorkOrderSequence column, read and written through its static
 * descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextWorkOrderSequenceDataRow : Entity
    {
        protected procNextWorkOrderSequenceDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Declared non-nullable, so the getter is typed long and cannot hand back null.
        /// </summary>
        public static readonly EntityColumn NextWorkOrderSequenceEntityColumn = new EntityColumn(typeof(procNextWorkOrderSequence), "NextWorkOrderSequence", typeof(long));
        public long NextWorkOrderSequence { get => GetColumnValue<long>(NextWorkOrderSequenceEntityColumn); set => SetColumnValue(NextWorkOrderSequenceEntityColumn, value); }
    }

    public sealed partial class procNextWorkOrderSequence : procNextWorkOrderSequenceDataRow
    {
        public procNextWorkOrderSequence(DataRowBuilder builder) : base(builder) { }
    }
}
