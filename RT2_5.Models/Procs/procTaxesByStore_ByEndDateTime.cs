/*
 * Declares an abstract Entity base and a sealed row type; each constructor only forwards the
 * DataRowBuilder, and no columns or properties are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTaxesByStore_ByEndDateTimeDataRow : Entity
    {
        protected procTaxesByStore_ByEndDateTimeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTaxesByStore_ByEndDateTime : procTaxesByStore_ByEndDateTimeDataRow
    {
        public procTaxesByStore_ByEndDateTime(DataRowBuilder builder) : base(builder) { }
    }
}
