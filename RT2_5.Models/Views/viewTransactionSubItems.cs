/*
 * Maps one TransactionId column onto a typed entity. The abstract base holds the column descriptor
 * and the property, and the sealed subclass only passes its DataRowBuilder to the base
 * constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionSubItemsDataRow : Entity
    {
        protected viewTransactionSubItemsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionSubItems), "TransactionId", typeof(long));
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
    }

    public sealed partial class viewTransactionSubItems : viewTransactionSubItemsDataRow
    {
        public viewTransactionSubItems(DataRowBuilder builder) : base(builder) { }
    }
}
