/*
 * Row type over Entity in two layers; the sealed class gives its DataRowBuilder to the abstract
 * base, which passes it on.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procFixBlankTransactionNumbersDataRow : Entity
    {
        protected procFixBlankTransactionNumbersDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procFixBlankTransactionNumbers : procFixBlankTransactionNumbersDataRow
    {
        public procFixBlankTransactionNumbers(DataRowBuilder builder) : base(builder) { }
    }
}
