/*
 * Wraps a distinct-image-url view row, declaring no typed columns of its own and only chaining the
 * builder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDistinctImageUrlDataRow : Entity
    {
        protected viewDistinctImageUrlDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class viewDistinctImageUrl : viewDistinctImageUrlDataRow
    {
        public viewDistinctImageUrl(DataRowBuilder builder) : base(builder) { }
    }
}
