/*
 * Wraps a row with an Id, three DateTime columns (StartDate, EndDate, VoidedDate) and two long
 * columns (InvGroupId, WorkstationId) in typed properties. Each property reads and writes through
 * a static descriptor shared by every instance. The sealed subclass supplies the concrete type
 * named by the descriptors and forwards its DataRowBuilder to the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSalesOrderTaxesDataRow : Entity
    {
        protected viewSalesOrderTaxesDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column given the extra true argument here.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "Id", typeof(long), true);
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "InvGroupId", typeof(long));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "StartDate", typeof(DateTime));
        /// <summary>
        /// VoidedDate is a non-nullable DateTime like StartDate and EndDate, so its property always
        /// returns a DateTime rather than null.
        /// </summary>
        public static readonly EntityColumn VoidedDateEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "VoidedDate", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewSalesOrderTaxes), "WorkstationId", typeof(long));
        /// <summary>
        /// Properties are declared in a different order from the descriptors (Id, EndDate,
        /// InvGroupId, StartDate, VoidedDate, WorkstationId). Each one pairs with its descriptor by
        /// field reference, not by position.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        /// <summary>
        /// Changing VoidedDate to DateTime? would require updating both this generic argument and
        /// the typeof on its descriptor.
        /// </summary>
        public DateTime VoidedDate { get => GetColumnValue<DateTime>(VoidedDateEntityColumn); set => SetColumnValue(VoidedDateEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewSalesOrderTaxes : viewSalesOrderTaxesDataRow
    {
        public viewSalesOrderTaxes(DataRowBuilder builder) : base(builder) { }
    }
}
