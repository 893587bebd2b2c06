using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextWorkOrderSequenceDataRow : Entity
    {
        protected procNextWorkOrderSequenceDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procNextWorkOrderSequence : procNextWorkOrderSequenceDataRow
    {
        public procNextWorkOrderSequence(DataRowBuilder builder) : base(builder) { }
    }
}
