/*
 * Row type exposing one long column, NextTransferDefectiveSequence, through a static descriptor
 * and a property that wraps GetColumnValue and SetColumnValue.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextTransferDefectiveSequenceDataRow : Entity
    {
        protected procNextTransferDefectiveSequenceDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The column name string, the property name and the field name all repeat the same text,
        /// but only the string is passed to the descriptor and used for lookups.
        /// </summary>
        public static readonly EntityColumn NextTransferDefectiveSequenceEntityColumn = new EntityColumn(typeof(procNextTransferDefectiveSequence), "NextTransferDefectiveSequence", typeof(long));
        public long NextTransferDefectiveSequence { get => GetColumnValue<long>(NextTransferDefectiveSequenceEntityColumn); set => SetColumnValue(NextTransferDefectiveSequenceEntityColumn, value); }
    }

    public sealed partial class procNextTransferDefectiveSequence : procNextTransferDefectiveSequenceDataRow
    {
        public procNextTransferDefectiveSequence(DataRowBuilder builder) : base(builder) { }
    }
}
