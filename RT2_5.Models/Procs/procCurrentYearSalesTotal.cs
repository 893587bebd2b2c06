/*
 * Row class on Entity in two layers, the sealed type forwarding its DataRowBuilder through the
 * abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCurrentYearSalesTotalDataRow : Entity
    {
        protected procCurrentYearSalesTotalDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCurrentYearSalesTotal : procCurrentYearSalesTotalDataRow
    {
        public procCurrentYearSalesTotal(DataRowBuilder builder) : base(builder) { }
    }
}
