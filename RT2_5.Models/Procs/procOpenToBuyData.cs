/*
 * Defines a column-less row pair: the sealed class passes its DataRowBuilder to the abstract
 * Entity base, which passes it on to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procOpenToBuyDataDataRow : Entity
    {
        protected procOpenToBuyDataDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procOpenToBuyData : procOpenToBuyDataDataRow
    {
        public procOpenToBuyData(DataRowBuilder builder) : base(builder) { }
    }
}
