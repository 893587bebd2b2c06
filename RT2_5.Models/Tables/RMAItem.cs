/*
 * Maps an RMA line row as an entity with its own Id and the RMAId of its header. Both go through
 * static EntityColumn descriptors, and only Id carries the trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RMAItemDataRow : Entity
    {
        protected RMAItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RMAItem), "Id", typeof(long), true);
        /// <summary>
        /// RMAId has the same long type as RMA.Id, but neither class declares a lookup between
        /// them.
        /// </summary>
        public static readonly EntityColumn RMAIdEntityColumn = new EntityColumn(typeof(RMAItem), "RMAId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long RMAId { get => GetColumnValue<long>(RMAIdEntityColumn); set => SetColumnValue(RMAIdEntityColumn, value); }
    }

    public sealed partial class RMAItem : RMAItemDataRow
    {
        public RMAItem(DataRowBuilder builder) : base(builder) { }
    }
}
