using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextTransactionNumberGetDataRow : Entity
    {
        protected procNextTransactionNumberGetDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procNextTransactionNumberGet : procNextTransactionNumberGetDataRow
    {
        public procNextTransactionNumberGet(DataRowBuilder builder) : base(builder) { }
    }
}
