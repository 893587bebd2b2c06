/*
 * Two-layer Entity row type whose sealed class forwards its DataRowBuilder through the abstract
 * base to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNonUOMItemUOMQtyDataRow : Entity
    {
        protected procNonUOMItemUOMQtyDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procNonUOMItemUOMQty : procNonUOMItemUOMQtyDataRow
    {
        public procNonUOMItemUOMQty(DataRowBuilder builder) : base(builder) { }
    }
}
