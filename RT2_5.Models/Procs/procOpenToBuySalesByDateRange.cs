/*
 * Sets up a sealed row type over an abstract Entity base; both constructors only forward the
 * DataRowBuilder, and neither class declares columns or properties.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procOpenToBuySalesByDateRangeDataRow : Entity
    {
        protected procOpenToBuySalesByDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procOpenToBuySalesByDateRange : procOpenToBuySalesByDateRangeDataRow
    {
        public procOpenToBuySalesByDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
