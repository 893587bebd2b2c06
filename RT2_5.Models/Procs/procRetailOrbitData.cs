/*
 * Gives a sealed row type over an abstract Entity base; both only forward the DataRowBuilder, and
 * neither maps a column.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procRetailOrbitDataDataRow : Entity
    {
        protected procRetailOrbitDataDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procRetailOrbitData : procRetailOrbitDataDataRow
    {
        public procRetailOrbitData(DataRowBuilder builder) : base(builder) { }
    }
}
