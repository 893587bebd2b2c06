/*
 * Maps a row holding an Id and a LocationId, both non-nullable longs, with no factory in this
 * file.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OctopusInvGroupToLocationMapDataRow : Entity
    {
        protected OctopusInvGroupToLocationMapDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Nothing in this file generates the Id; it is only read or written through the property
        /// below.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OctopusInvGroupToLocationMap), "Id", typeof(long), true);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(OctopusInvGroupToLocationMap), "LocationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long LocationId { get => GetColumnValue<long>(LocationIdEntityColumn); set => SetColumnValue(LocationIdEntityColumn, value); }
    }

    public sealed partial class OctopusInvGroupToLocationMap : OctopusInvGroupToLocationMapDataRow
    {
        public OctopusInvGroupToLocationMap(DataRowBuilder builder) : base(builder) { }
    }
}
