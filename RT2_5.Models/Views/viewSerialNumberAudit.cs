/*
 * Exposes a 15-column row as typed properties. The columns are an Id, an action time and long
 * action type, company, employee, inventory group and product ids, and the serial number with its
 * id and extended SKU. It also carries receiving, transaction, transfer and work order ids and a
 * nullable receiving detail id. Each property reads and writes through a static descriptor in the
 * abstract base. The sealed class is the concrete type the descriptors name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSerialNumberAuditDataRow : Entity
    {
        /// <summary>
        /// The protected constructor runs only when the sealed subclass below is built, which
        /// passes its DataRowBuilder through.
        /// </summary>
        protected viewSerialNumberAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column constructed with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "Id", typeof(long), true);
        public static readonly EntityColumn ActionTimeStampEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ActionTimeStamp", typeof(DateTime));
        /// <summary>
        /// ActionType is stored as a long; this class exposes the raw number and maps it to no
        /// named values.
        /// </summary>
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ActionType", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ProductId", typeof(long));
        /// <summary>
        /// ReceivingId, TransactionId, TransferId and WorkOrderId are all non-nullable long
        /// columns, so each property returns a long and never null.
        /// </summary>
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ReceivingId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "SerialNumber", typeof(string));
        public static readonly EntityColumn SerialNumberIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "SerialNumberId", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "SkuExtended", typeof(string));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "TransferId", typeof(long));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "WorkOrderId", typeof(long));
        /// <summary>
        /// ReceivingDetailId is the only nullable column in this class, declared long? in both the
        /// descriptor and the property below.
        /// </summary>
        public static readonly EntityColumn ReceivingDetailIdEntityColumn = new EntityColumn(typeof(viewSerialNumberAudit), "ReceivingDetailId", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime ActionTimeStamp { get => GetColumnValue<DateTime>(ActionTimeStampEntityColumn); set => SetColumnValue(ActionTimeStampEntityColumn, value); }
        /// <summary>
        /// Each getter's generic type repeats the typeof on its descriptor, for example long for
        /// ActionType and string for SerialNumber and SkuExtended.
        /// </summary>
        public long ActionType { get => GetColumnValue<long>(ActionTypeEntityColumn); set => SetColumnValue(ActionTypeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long ReceivingId { get => GetColumnValue<long>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        /// <summary>
        /// SerialNumber is the text column, while SerialNumberId is a separate long column with its
        /// own descriptor.
        /// </summary>
        public string SerialNumber { get => GetColumnValue<string>(SerialNumberEntityColumn); set => SetColumnValue(SerialNumberEntityColumn, value); }
        public long SerialNumberId { get => GetColumnValue<long>(SerialNumberIdEntityColumn); set => SetColumnValue(SerialNumberIdEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long TransferId { get => GetColumnValue<long>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        /// <summary>
        /// Reading ReceivingDetailId yields a long?, so code using it as a long must first handle
        /// the case with no value.
        /// </summary>
        public long? ReceivingDetailId { get => GetColumnValue<long?>(ReceivingDetailIdEntityColumn); set => SetColumnValue(ReceivingDetailIdEntityColumn, value); }
    }

    public sealed partial class viewSerialNumberAudit : viewSerialNumberAuditDataRow
    {
        /// <summary>
        /// The public constructor is the only way this class creates instances, and it takes a
        /// DataRowBuilder.
        /// </summary>
        public viewSerialNumberAudit(DataRowBuilder builder) : base(builder) { }
    }
}
