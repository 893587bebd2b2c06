/*
 * Sealed row class on an abstract Entity base, relaying the DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextFlashSkuDataRow : Entity
    {
        protected procNextFlashSkuDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procNextFlashSku : procNextFlashSkuDataRow
    {
        public procNextFlashSku(DataRowBuilder builder) : base(builder) { }
    }
}
