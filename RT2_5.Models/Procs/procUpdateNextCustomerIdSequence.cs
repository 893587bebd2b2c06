/*
 * Declares the Entity row types for procUpdateNextCustomerIdSequence. The abstract base and the
 * sealed subclass both pass the DataRowBuilder unchanged to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procUpdateNextCustomerIdSequenceDataRow : Entity
    {
        protected procUpdateNextCustomerIdSequenceDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procUpdateNextCustomerIdSequence : procUpdateNextCustomerIdSequenceDataRow
    {
        /// <summary>
        /// This public constructor is the only way to build these rows.
        /// </summary>
        public procUpdateNextCustomerIdSequence(DataRowBuilder builder) : base(builder) { }
    }
}
