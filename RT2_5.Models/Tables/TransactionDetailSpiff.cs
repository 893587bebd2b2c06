/*
 * Maps a row with a single long column, TransactionDetailId, onto a typed entity. Unlike the other
 * tables here, it declares no Id column, so no descriptor in it passes the extra true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransactionDetailSpiffDataRow : Entity
    {
        protected TransactionDetailSpiffDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionDetailSpiff), "TransactionDetailId", typeof(long));
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
    }

    public sealed partial class TransactionDetailSpiff : TransactionDetailSpiffDataRow
    {
        public TransactionDetailSpiff(DataRowBuilder builder) : base(builder) { }
    }
}
