/*
 * Maps one timecard row onto typed properties: an employee's clock-in time at an inventory group
 * for a company. The row holds only a clock-in time, with no clock-out column, and Timecard adds
 * just the constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TimecardDataRow : Entity
    {
        protected TimecardDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Timecard), "Id", typeof(long), true);
        public static readonly EntityColumn ClockInDateTimeEntityColumn = new EntityColumn(typeof(Timecard), "ClockInDateTime", typeof(DateTime));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Timecard), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId and InvGroupId are bare longs with no navigation, so callers must join a
        /// timecard to its employee or group themselves.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Timecard), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Timecard), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime ClockInDateTime { get => GetColumnValue<DateTime>(ClockInDateTimeEntityColumn); set => SetColumnValue(ClockInDateTimeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class Timecard : TimecardDataRow
    {
        public Timecard(DataRowBuilder builder) : base(builder) { }
    }
}
