/*
 * Sealed Entity row type with an abstract base, both constructors only forwarding the
 * DataRowBuilder toward Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDupTransactionNumFixDataRow : Entity
    {
        protected procDupTransactionNumFixDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDupTransactionNumFix : procDupTransactionNumFixDataRow
    {
        public procDupTransactionNumFix(DataRowBuilder builder) : base(builder) { }
    }
}
