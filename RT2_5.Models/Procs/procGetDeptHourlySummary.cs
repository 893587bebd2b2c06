/*
 * Sealed Entity row type whose constructor hands the DataRowBuilder through its abstract base to
 * Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetDeptHourlySummaryDataRow : Entity
    {
        protected procGetDeptHourlySummaryDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetDeptHourlySummary : procGetDeptHourlySummaryDataRow
    {
        public procGetDeptHourlySummary(DataRowBuilder builder) : base(builder) { }
    }
}
