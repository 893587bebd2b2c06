using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetFactor4RequestIdAndIncrementDataRow : Entity
    {
        protected procGetFactor4RequestIdAndIncrementDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetFactor4RequestIdAndIncrement : procGetFactor4RequestIdAndIncrementDataRow
    {
        public procGetFactor4RequestIdAndIncrement(DataRowBuilder builder) : base(builder) { }
    }
}
