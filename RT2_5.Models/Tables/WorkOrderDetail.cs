/*
 * Maps a WorkOrderDetail row onto an entity carrying an Id plus a TransactionDetailId, a
 * CompanyCode, a WorkOrderId, an EmployeeId and a ProductId, all long values. Static EntityColumn
 * descriptors in the abstract base back the typed properties, and the sealed subclass only
 * forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderDetailDataRow : Entity
    {
        protected WorkOrderDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "Id", typeof(long), true);
        /// <summary>
        /// TransactionDetailId and WorkOrderId are stored independently, and the class does not
        /// compare them with each other or with any other table.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "WorkOrderId", typeof(long));
        /// <summary>
        /// EmployeeId is a long and cannot be null, so its type alone cannot tell a detail row with
        /// no employee apart from one with a stored id.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "EmployeeId", typeof(long));
        /// <summary>
        /// Unlike TransferDetail, this type has no Product property, so callers must resolve
        /// ProductId to a Product themselves.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WorkOrderDetail), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class WorkOrderDetail : WorkOrderDetailDataRow
    {
        public WorkOrderDetail(DataRowBuilder builder) : base(builder) { }
    }
}
