/*
 * Declares a sealed row type and its abstract Entity base, each with only a constructor that
 * forwards the DataRowBuilder; no columns are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procProductLabelInfoDataRow : Entity
    {
        protected procProductLabelInfoDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procProductLabelInfo : procProductLabelInfoDataRow
    {
        public procProductLabelInfo(DataRowBuilder builder) : base(builder) { }
    }
}
