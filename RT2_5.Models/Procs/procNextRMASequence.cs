/*
 * Row type exposing a single long column, NextRMASequence, through a descriptor and a wrapping
 * property.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextRMASequenceDataRow : Entity
    {
        protected procNextRMASequenceDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Non-nullable long, so the property carries no null; the name string matches the property
        /// name, as in the other sequence row types here.
        /// </summary>
        public static readonly EntityColumn NextRMASequenceEntityColumn = new EntityColumn(typeof(procNextRMASequence), "NextRMASequence", typeof(long));
        public long NextRMASequence { get => GetColumnValue<long>(NextRMASequenceEntityColumn); set => SetColumnValue(NextRMASequenceEntityColumn, value); }
    }

    public sealed partial class procNextRMASequence : procNextRMASequenceDataRow
    {
        public procNextRMASequence(DataRowBuilder builder) : base(builder) { }
    }
}
