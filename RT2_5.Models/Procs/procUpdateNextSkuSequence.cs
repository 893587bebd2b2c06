/*
 * Declares the row pair for procUpdateNextSkuSequence: an abstract Entity base and a sealed
 * subclass, both built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procUpdateNextSkuSequenceDataRow : Entity
    {
        protected procUpdateNextSkuSequenceDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procUpdateNextSkuSequence : procUpdateNextSkuSequenceDataRow
    {
        /// <summary>
        /// This is the public constructor; it hands the builder to the base.
        /// </summary>
        public procUpdateNextSkuSequence(DataRowBuilder builder) : base(builder) { }
    }
}
