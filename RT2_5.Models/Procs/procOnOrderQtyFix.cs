/*
 * Declares an abstract Entity row base and a sealed concrete row type; each has only a constructor
 * that forwards the DataRowBuilder, and no columns are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procOnOrderQtyFixDataRow : Entity
    {
        protected procOnOrderQtyFixDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procOnOrderQtyFix : procOnOrderQtyFixDataRow
    {
        public procOnOrderQtyFix(DataRowBuilder builder) : base(builder) { }
    }
}
