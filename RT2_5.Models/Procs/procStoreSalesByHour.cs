/*
 * Maps a six-column result row: a string Store, a nullable decimal Sales amount and four nullable
 * ints for year, month, day and hour. Each static EntityColumn fixes a column name and type on the
 * sealed type, and each property reads or writes through it.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStoreSalesByHourDataRow : Entity
    {
        protected procStoreSalesByHourDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn StoreEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "Store", typeof(string));
        public static readonly EntityColumn SalesEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "Sales", typeof(decimal?));
        /// <summary>
        /// The time is split into four separate int? columns instead of one DateTime, so each part
        /// can be null on its own. A row with SaleHour 14 but a null SaleDay cannot be turned into
        /// a full timestamp.
        /// </summary>
        public static readonly EntityColumn SaleYearEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleYear", typeof(int?));
        public static readonly EntityColumn SaleMonthEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleMonth", typeof(int?));
        public static readonly EntityColumn SaleDayEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleDay", typeof(int?));
        public static readonly EntityColumn SaleHourEntityColumn = new EntityColumn(typeof(procStoreSalesByHour), "SaleHour", typeof(int?));
        public string Store { get => GetColumnValue<string>(StoreEntityColumn); set => SetColumnValue(StoreEntityColumn, value); }
        /// <summary>
        /// Sales is decimal? rather than decimal, so a row can carry null instead of a zero amount.
        /// </summary>
        public decimal? Sales { get => GetColumnValue<decimal?>(SalesEntityColumn); set => SetColumnValue(SalesEntityColumn, value); }
        public int? SaleYear { get => GetColumnValue<int?>(SaleYearEntityColumn); set => SetColumnValue(SaleYearEntityColumn, value); }
        public int? SaleMonth { get => GetColumnValue<int?>(SaleMonthEntityColumn); set => SetColumnValue(SaleMonthEntityColumn, value); }
        public int? SaleDay { get => GetColumnValue<int?>(SaleDayEntityColumn); set => SetColumnValue(SaleDayEntityColumn, value); }
        public int? SaleHour { get => GetColumnValue<int?>(SaleHourEntityColumn); set => SetColumnValue(SaleHourEntityColumn, value); }
    }

    public sealed partial class procStoreSalesByHour : procStoreSalesByHourDataRow
    {
        public procStoreSalesByHour(DataRowBuilder builder) : base(builder) { }
    }
}
