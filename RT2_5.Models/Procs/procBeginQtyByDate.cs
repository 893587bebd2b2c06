/*
 * Sealed Entity row type whose constructor passes its DataRowBuilder through an abstract base
 * class to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procBeginQtyByDateDataRow : Entity
    {
        protected procBeginQtyByDateDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procBeginQtyByDate : procBeginQtyByDateDataRow
    {
        public procBeginQtyByDate(DataRowBuilder builder) : base(builder) { }
    }
}
