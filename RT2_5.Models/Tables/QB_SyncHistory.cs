/*
 * Maps one sync-history row as an entity with eight typed columns: its own Id, the company, two
 * timestamps, a text key, a store name, an amount and a type label. Each property reads and writes
 * through a static EntityColumn descriptor with the inherited GetColumnValue and SetColumnValue.
 * The sealed QB_SyncHistory only forwards its builder. No value is computed here, so callers must
 * fill every column themselves.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_SyncHistoryDataRow : Entity
    {
        protected QB_SyncHistoryDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id takes the trailing true argument. PkId is a separate string column and is not
        /// tied to this long Id.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "PkId", typeof(string));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "StoreName", typeof(string));
        /// <summary>
        /// SyncAmount is a decimal and keeps exact currency digits, so 10.10 stays 10.10 and is not
        /// rounded the way a double would be.
        /// </summary>
        public static readonly EntityColumn SyncAmountEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "SyncAmount", typeof(decimal));
        /// <summary>
        /// SyncDate and CreateDate are two independent DateTime columns, and nothing here keeps
        /// them in step or sets either one automatically.
        /// </summary>
        public static readonly EntityColumn SyncDateEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "SyncDate", typeof(DateTime));
        /// <summary>
        /// Type is free text. The class defines no fixed set of allowed values.
        /// </summary>
        public static readonly EntityColumn TypeEntityColumn = new EntityColumn(typeof(QB_SyncHistory), "Type", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string PkId { get => GetColumnValue<string>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public decimal SyncAmount { get => GetColumnValue<decimal>(SyncAmountEntityColumn); set => SetColumnValue(SyncAmountEntityColumn, value); }
        public DateTime SyncDate { get => GetColumnValue<DateTime>(SyncDateEntityColumn); set => SetColumnValue(SyncDateEntityColumn, value); }
        public string Type { get => GetColumnValue<string>(TypeEntityColumn); set => SetColumnValue(TypeEntityColumn, value); }
    }

    public sealed partial class QB_SyncHistory : QB_SyncHistoryDataRow
    {
        public QB_SyncHistory(DataRowBuilder builder) : base(builder) { }
    }
}
