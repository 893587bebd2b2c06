/*
 * Maps one till adjustment row onto typed properties: the employee who made it, who approved it,
 * the inventory group and workstation, and a timestamp. TillAdjustDataRow holds the static
 * descriptors and accessors. TillAdjust adds only the constructor, with no navigation to the
 * employee rows.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TillAdjustDataRow : Entity
    {
        protected TillAdjustDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TillAdjust), "Id", typeof(long), true);
        /// <summary>
        /// ApprovedById and EmployeeId are separate non-nullable longs. Nothing here stops them
        /// from being equal, or marks an adjustment as unapproved by null.
        /// </summary>
        public static readonly EntityColumn ApprovedByIdEntityColumn = new EntityColumn(typeof(TillAdjust), "ApprovedById", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TillAdjust), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TillAdjust), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(TillAdjust), "InvGroupId", typeof(long));
        /// <summary>
        /// TimeStamp is a string column, unlike the DateTime TimeStamp of StoreCreditAudit.
        /// Comparing or sorting these values follows string order rather than time order, and no
        /// format is checked when one is written.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(TillAdjust), "TimeStamp", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(TillAdjust), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ApprovedById { get => GetColumnValue<long>(ApprovedByIdEntityColumn); set => SetColumnValue(ApprovedByIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string TimeStamp { get => GetColumnValue<string>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class TillAdjust : TillAdjustDataRow
    {
        public TillAdjust(DataRowBuilder builder) : base(builder) { }
    }
}
