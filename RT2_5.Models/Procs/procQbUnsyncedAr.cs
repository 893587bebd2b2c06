/*
 * Pairs a sealed row class with an abstract Entity base; each only forwards its DataRowBuilder,
 * and no column mappings or properties are defined.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procQbUnsyncedArDataRow : Entity
    {
        protected procQbUnsyncedArDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procQbUnsyncedAr : procQbUnsyncedArDataRow
    {
        public procQbUnsyncedAr(DataRowBuilder builder) : base(builder) { }
    }
}
