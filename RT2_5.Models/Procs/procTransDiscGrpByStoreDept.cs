/*
 * Declares the Entity row types for procTransDiscGrpByStoreDept: an abstract base and a sealed
 * subclass, each passing the DataRowBuilder on to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTransDiscGrpByStoreDeptDataRow : Entity
    {
        protected procTransDiscGrpByStoreDeptDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTransDiscGrpByStoreDept : procTransDiscGrpByStoreDeptDataRow
    {
        /// <summary>
        /// This is the public constructor; the builder goes unchanged to the base.
        /// </summary>
        public procTransDiscGrpByStoreDept(DataRowBuilder builder) : base(builder) { }
    }
}
