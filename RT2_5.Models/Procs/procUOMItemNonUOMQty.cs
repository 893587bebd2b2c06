/*
 * Declares the row types for procUOMItemNonUOMQty: an abstract base over Entity and a sealed
 * subclass, each forwarding the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procUOMItemNonUOMQtyDataRow : Entity
    {
        protected procUOMItemNonUOMQtyDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procUOMItemNonUOMQty : procUOMItemNonUOMQtyDataRow
    {
        /// <summary>
        /// This is the public constructor; the base one is protected.
        /// </summary>
        public procUOMItemNonUOMQty(DataRowBuilder builder) : base(builder) { }
    }
}
