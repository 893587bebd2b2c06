/*
 * Sealed row class and abstract Entity base that only forward the DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGiftCardHistoryDataRow : Entity
    {
        protected procGiftCardHistoryDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGiftCardHistory : procGiftCardHistoryDataRow
    {
        public procGiftCardHistory(DataRowBuilder builder) : base(builder) { }
    }
}
