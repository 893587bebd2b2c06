/*
 * Declares an abstract Entity subclass and a sealed row type; the public constructor passes its
 * DataRowBuilder to the protected base, and no columns are mapped.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procReorderTransactionInfoDataRow : Entity
    {
        protected procReorderTransactionInfoDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procReorderTransactionInfo : procReorderTransactionInfoDataRow
    {
        public procReorderTransactionInfo(DataRowBuilder builder) : base(builder) { }
    }
}
