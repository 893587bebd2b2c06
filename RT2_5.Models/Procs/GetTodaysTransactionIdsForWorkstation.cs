/*
 * Declares a two-level Entity row type; constructing the sealed class hands the DataRowBuilder
 * through the abstract base to Entity unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class GetTodaysTransactionIdsForWorkstationDataRow : Entity
    {
        protected GetTodaysTransactionIdsForWorkstationDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class GetTodaysTransactionIdsForWorkstation : GetTodaysTransactionIdsForWorkstationDataRow
    {
        public GetTodaysTransactionIdsForWorkstation(DataRowBuilder builder) : base(builder) { }
    }
}
