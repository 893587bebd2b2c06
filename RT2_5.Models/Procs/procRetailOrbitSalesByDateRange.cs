/*
 * Pairs an abstract Entity row base with a sealed concrete type; each constructor only hands the
 * DataRowBuilder to its base, and neither class declares columns or properties.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procRetailOrbitSalesByDateRangeDataRow : Entity
    {
        protected procRetailOrbitSalesByDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procRetailOrbitSalesByDateRange : procRetailOrbitSalesByDateRangeDataRow
    {
        public procRetailOrbitSalesByDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
