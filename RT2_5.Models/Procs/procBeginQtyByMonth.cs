/*
 * Two-layer row type over Entity: the sealed class relays the DataRowBuilder to its abstract base,
 * which relays it to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procBeginQtyByMonthDataRow : Entity
    {
        protected procBeginQtyByMonthDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procBeginQtyByMonth : procBeginQtyByMonthDataRow
    {
        public procBeginQtyByMonth(DataRowBuilder builder) : base(builder) { }
    }
}
