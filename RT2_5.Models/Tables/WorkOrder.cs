/*
 * Maps a WorkOrder row onto an entity holding an Id, a CompanyCode, a CustomerCode, a
 * TransactionId and a ServicedItemId, each a long. Static EntityColumn descriptors in the abstract
 * base back the typed properties, and the sealed subclass only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderDataRow : Entity
    {
        protected WorkOrderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrder), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkOrder), "CompanyCode", typeof(long));
        /// <summary>
        /// CustomerCode is typed long and cannot be null, so this class has no way to mark a work
        /// order that has no customer.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(WorkOrder), "CustomerCode", typeof(long));
        /// <summary>
        /// TransactionId and ServicedItemId are plain long values. Unlike TransferDetail with its
        /// Product property, this class resolves neither of them to an entity.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(WorkOrder), "TransactionId", typeof(long));
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(WorkOrder), "ServicedItemId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long ServicedItemId { get => GetColumnValue<long>(ServicedItemIdEntityColumn); set => SetColumnValue(ServicedItemIdEntityColumn, value); }
    }

    public sealed partial class WorkOrder : WorkOrderDataRow
    {
        public WorkOrder(DataRowBuilder builder) : base(builder) { }
    }
}
