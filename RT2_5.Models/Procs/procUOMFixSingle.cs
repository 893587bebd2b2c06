/*
 * Declares the Entity row pair for procUOMFixSingle. The sealed subclass passes its DataRowBuilder
 * through the protected base to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procUOMFixSingleDataRow : Entity
    {
        protected procUOMFixSingleDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procUOMFixSingle : procUOMFixSingleDataRow
    {
        /// <summary>
        /// This is the only public constructor for these rows.
        /// </summary>
        public procUOMFixSingle(DataRowBuilder builder) : base(builder) { }
    }
}
