/*
 * Declares a sealed row type and abstract Entity base whose constructors only carry the
 * DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetProductsByTransactionIdDataRow : Entity
    {
        protected procGetProductsByTransactionIdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetProductsByTransactionId : procGetProductsByTransactionIdDataRow
    {
        public procGetProductsByTransactionId(DataRowBuilder builder) : base(builder) { }
    }
}
