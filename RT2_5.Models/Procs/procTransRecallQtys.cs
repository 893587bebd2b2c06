/*
 * Declares the row pair for procTransRecallQtys. The sealed class forwards its DataRowBuilder,
 * through the abstract base, to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTransRecallQtysDataRow : Entity
    {
        protected procTransRecallQtysDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTransRecallQtys : procTransRecallQtysDataRow
    {
        /// <summary>
        /// This is the public entry point for building rows of this type.
        /// </summary>
        public procTransRecallQtys(DataRowBuilder builder) : base(builder) { }
    }
}
