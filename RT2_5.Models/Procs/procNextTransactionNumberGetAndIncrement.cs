using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextTransactionNumberGetAndIncrementDataRow : Entity
    {
        protected procNextTransactionNumberGetAndIncrementDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procNextTransactionNumberGetAndIncrement : procNextTransactionNumberGetAndIncrementDataRow
    {
        public procNextTransactionNumberGetAndIncrement(DataRowBuilder builder) : base(builder) { }
    }
}
