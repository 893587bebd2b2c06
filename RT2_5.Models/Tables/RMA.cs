/*
 * Maps an RMA header row as an entity with an Id, the company, an employee and an inventory group.
 * Each property reads and writes through its static EntityColumn descriptor with the inherited
 * accessors. No navigation properties are declared, so employee and group must be looked up by the
 * caller.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RMADataRow : Entity
    {
        protected RMADataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RMA), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(RMA), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId and InvGroupId are non-nullable longs, so a row cannot record the absence of
        /// either. A getter always yields some number.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(RMA), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(RMA), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class RMA : RMADataRow
    {
        public RMA(DataRowBuilder builder) : base(builder) { }
    }
}
