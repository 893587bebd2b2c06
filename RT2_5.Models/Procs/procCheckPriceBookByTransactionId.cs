/*
 * Row type over IdeaBlade's Entity in two layers; the sealed class gives its DataRowBuilder to the
 * abstract base, which hands it to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCheckPriceBookByTransactionIdDataRow : Entity
    {
        protected procCheckPriceBookByTransactionIdDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCheckPriceBookByTransactionId : procCheckPriceBookByTransactionIdDataRow
    {
        public procCheckPriceBookByTransactionId(DataRowBuilder builder) : base(builder) { }
    }
}
