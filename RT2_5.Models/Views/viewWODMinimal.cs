/*
 * Maps rows of viewWODMinimal to entities exposing a long WorkOrderId and a string WorkOrderNum,
 * read and written through static EntityColumn descriptors. The sealed subclass is the concrete
 * row type.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWODMinimalDataRow : Entity
    {
        protected viewWODMinimalDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike the other view rows here, no descriptor in this type passes the extra true
        /// argument, WorkOrderId included.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WorkOrderId", typeof(long));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewWODMinimal), "WorkOrderNum", typeof(string));
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public string WorkOrderNum { get => GetColumnValue<string>(WorkOrderNumEntityColumn); set => SetColumnValue(WorkOrderNumEntityColumn, value); }
    }

    public sealed partial class viewWODMinimal : viewWODMinimalDataRow
    {
        public viewWODMinimal(DataRowBuilder builder) : base(builder) { }
    }
}
