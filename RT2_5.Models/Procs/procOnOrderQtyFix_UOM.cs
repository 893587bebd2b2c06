/*
 * Pairs an abstract Entity subclass with a sealed row type whose public constructor hands its
 * DataRowBuilder to the protected base constructor; no columns are declared.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procOnOrderQtyFix_UOMDataRow : Entity
    {
        protected procOnOrderQtyFix_UOMDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procOnOrderQtyFix_UOM : procOnOrderQtyFix_UOMDataRow
    {
        public procOnOrderQtyFix_UOM(DataRowBuilder builder) : base(builder) { }
    }
}
