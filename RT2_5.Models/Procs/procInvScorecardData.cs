/*
 * Sealed Entity row type whose constructor carries the DataRowBuilder through an abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procInvScorecardDataDataRow : Entity
    {
        protected procInvScorecardDataDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procInvScorecardData : procInvScorecardDataDataRow
    {
        public procInvScorecardData(DataRowBuilder builder) : base(builder) { }
    }
}
