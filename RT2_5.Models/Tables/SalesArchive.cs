/*
 * Maps an archived sales row as an entity with a long Id, a TransactionDate and a CustomerId, all
 * routed through static column descriptors on the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SalesArchiveDataRow : Entity
    {
        protected SalesArchiveDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SalesArchive), "Id", typeof(long), true);
        /// <summary>
        /// CustomerId is a string here, while the other id columns in these tables are long, so
        /// comparing it with a long id needs a conversion.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(SalesArchive), "CustomerId", typeof(string));
        public static readonly EntityColumn TransactionDateEntityColumn = new EntityColumn(typeof(SalesArchive), "TransactionDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string CustomerId { get => GetColumnValue<string>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public DateTime TransactionDate { get => GetColumnValue<DateTime>(TransactionDateEntityColumn); set => SetColumnValue(TransactionDateEntityColumn, value); }
    }

    public sealed partial class SalesArchive : SalesArchiveDataRow
    {
        public SalesArchive(DataRowBuilder builder) : base(builder) { }
    }
}
