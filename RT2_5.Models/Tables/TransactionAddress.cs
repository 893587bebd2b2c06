/*
 * Maps a table row with three long columns onto a typed entity. The abstract base declares one
 * static EntityColumn descriptor per column and a property that reads and writes through it with
 * GetColumnValue and SetColumnValue, while the sealed subclass only forwards the framework's
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransactionAddressDataRow : Entity
    {
        protected TransactionAddressDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here that is built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionAddress), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionAddress), "CompanyCode", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionAddress), "TransactionId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
    }

    public sealed partial class TransactionAddress : TransactionAddressDataRow
    {
        public TransactionAddress(DataRowBuilder builder) : base(builder) { }
    }
}
