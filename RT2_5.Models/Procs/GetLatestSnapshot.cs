/*
 * Defines a sealed Entity row type whose one constructor forwards a DataRowBuilder through an
 * abstract base into Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class GetLatestSnapshotDataRow : Entity
    {
        protected GetLatestSnapshotDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class GetLatestSnapshot : GetLatestSnapshotDataRow
    {
        public GetLatestSnapshot(DataRowBuilder builder) : base(builder) { }
    }
}
