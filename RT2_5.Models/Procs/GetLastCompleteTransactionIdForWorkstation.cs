/*
 * Builds an IdeaBlade Entity row type in two layers: the sealed class passes its DataRowBuilder to
 * the abstract base, which forwards it to the Entity constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class GetLastCompleteTransactionIdForWorkstationDataRow : Entity
    {
        protected GetLastCompleteTransactionIdForWorkstationDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class GetLastCompleteTransactionIdForWorkstation : GetLastCompleteTransactionIdForWorkstationDataRow
    {
        public GetLastCompleteTransactionIdForWorkstation(DataRowBuilder builder) : base(builder) { }
    }
}
