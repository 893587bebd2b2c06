/*
 * Exposes the six columns of viewTimeCard as typed properties: Id, which carries the extra true
 * flag, the clock-in and clock-out times, and three long identifiers. The abstract base declares
 * each column once as a shared static EntityColumn and exposes a property that reads or writes
 * through it. The sealed subclass supplies the public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTimeCardDataRow : Entity
    {
        protected viewTimeCardDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTimeCard), "Id", typeof(long), true);
        public static readonly EntityColumn ClockInDateTimeEntityColumn = new EntityColumn(typeof(viewTimeCard), "ClockInDateTime", typeof(DateTime));
        /// <summary>
        /// ClockOutDateTime is DateTime? while ClockInDateTime is plain DateTime, so only the
        /// clock-out time can be absent; a row whose ClockOutDateTime is null has an in time and no
        /// out time.
        /// </summary>
        public static readonly EntityColumn ClockOutDateTimeEntityColumn = new EntityColumn(typeof(viewTimeCard), "ClockOutDateTime", typeof(DateTime?));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTimeCard), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewTimeCard), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTimeCard), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime ClockInDateTime { get => GetColumnValue<DateTime>(ClockInDateTimeEntityColumn); set => SetColumnValue(ClockInDateTimeEntityColumn, value); }
        /// <summary>
        /// Any duration computed from this row must deal with null first: ClockOutDateTime -
        /// ClockInDateTime yields a TimeSpan? that is null when the out time is missing.
        /// </summary>
        public DateTime? ClockOutDateTime { get => GetColumnValue<DateTime?>(ClockOutDateTimeEntityColumn); set => SetColumnValue(ClockOutDateTimeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewTimeCard : viewTimeCardDataRow
    {
        public viewTimeCard(DataRowBuilder builder) : base(builder) { }
    }
}
