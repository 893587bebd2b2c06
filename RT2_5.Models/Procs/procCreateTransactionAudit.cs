/*
 * Sealed Entity row type with an abstract base; both constructors only pass the DataRowBuilder up
 * the chain to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCreateTransactionAuditDataRow : Entity
    {
        protected procCreateTransactionAuditDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCreateTransactionAudit : procCreateTransactionAuditDataRow
    {
        public procCreateTransactionAudit(DataRowBuilder builder) : base(builder) { }
    }
}
