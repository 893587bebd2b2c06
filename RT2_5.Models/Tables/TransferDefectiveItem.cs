/*
 * Maps a row holding an Id and a TransferDefectiveId onto an entity. The abstract base holds the
 * static column descriptors and the typed accessors, and the sealed subclass is the type created
 * from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransferDefectiveItemDataRow : Entity
    {
        protected TransferDefectiveItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "Id", typeof(long), true);
        public static readonly EntityColumn TransferDefectiveIdEntityColumn = new EntityColumn(typeof(TransferDefectiveItem), "TransferDefectiveId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// The setter stores the long as given, and the class adds no lookup of a matching
        /// TransferDefective.
        /// </summary>
        public long TransferDefectiveId { get => GetColumnValue<long>(TransferDefectiveIdEntityColumn); set => SetColumnValue(TransferDefectiveIdEntityColumn, value); }
    }

    public sealed partial class TransferDefectiveItem : TransferDefectiveItemDataRow
    {
        public TransferDefectiveItem(DataRowBuilder builder) : base(builder) { }
    }
}
