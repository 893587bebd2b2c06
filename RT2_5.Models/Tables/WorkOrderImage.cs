/*
 * Gives work-order image rows a typed shape: each static EntityColumn pairs a column name and CLR
 * type with the sealed WorkOrderImage, and each property reads or writes that column through
 * GetColumnValue or SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderImageDataRow : Entity
    {
        protected WorkOrderImageDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here given the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderImage), "Id", typeof(long), true);
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderImage), "WorkOrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
    }

    public sealed partial class WorkOrderImage : WorkOrderImageDataRow
    {
        public WorkOrderImage(DataRowBuilder builder) : base(builder) { }
    }
}
