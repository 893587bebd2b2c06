/*
 * Maps a three-column result row with a long Id, a decimal TotalOnHandQty and a nullable
 * MaxModifyDate. Each static EntityColumn names a column and its CLR type under the sealed type,
 * and each property reads and writes through its column with GetColumnValue and SetColumnValue, so
 * each generic argument has to match the declared type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procProductCompanyQtyDataRow : Entity
    {
        protected procProductCompanyQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procProductCompanyQty), "Id", typeof(long));
        public static readonly EntityColumn TotalOnHandQtyEntityColumn = new EntityColumn(typeof(procProductCompanyQty), "TotalOnHandQty", typeof(decimal));
        /// <summary>
        /// Only MaxModifyDate is declared nullable, so it is the one value in this row that can
        /// read back as null instead of a value.
        /// </summary>
        public static readonly EntityColumn MaxModifyDateEntityColumn = new EntityColumn(typeof(procProductCompanyQty), "MaxModifyDate", typeof(DateTime?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public decimal TotalOnHandQty { get => GetColumnValue<decimal>(TotalOnHandQtyEntityColumn); set => SetColumnValue(TotalOnHandQtyEntityColumn, value); }
        public DateTime? MaxModifyDate { get => GetColumnValue<DateTime?>(MaxModifyDateEntityColumn); set => SetColumnValue(MaxModifyDateEntityColumn, value); }
    }

    public sealed partial class procProductCompanyQty : procProductCompanyQtyDataRow
    {
        public procProductCompanyQty(DataRowBuilder builder) : base(builder) { }
    }
}
