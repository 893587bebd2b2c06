/*
 * Exposes the six columns of viewTillAdjusts as typed properties: five long identifiers and a
 * DateTime TimeStamp. None of its columns is built with the extra true flag that most sibling
 * views give one id column. The abstract base holds the shared static descriptors and typed
 * accessors, and the sealed subclass supplies the public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTillAdjustsDataRow : Entity
    {
        protected viewTillAdjustsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ApprovedById and EmployeeId are both non-nullable long, so every row reports a number
        /// for each.
        /// </summary>
        public static readonly EntityColumn ApprovedByIdEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "ApprovedById", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "InvGroupId", typeof(long));
        /// <summary>
        /// TimeStamp is typed DateTime, so its accessor returns a DateTime value and never null.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewTillAdjusts), "WorkstationId", typeof(long));
        public long ApprovedById { get => GetColumnValue<long>(ApprovedByIdEntityColumn); set => SetColumnValue(ApprovedByIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewTillAdjusts : viewTillAdjustsDataRow
    {
        /// <summary>
        /// Public constructor that forwards the DataRowBuilder to the base and adds nothing else.
        /// </summary>
        public viewTillAdjusts(DataRowBuilder builder) : base(builder) { }
    }
}
