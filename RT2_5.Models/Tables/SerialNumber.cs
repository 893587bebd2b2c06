/*
 * Maps a serial-number row as an entity. It holds the serial text, its ProductId, InvGroupId and
 * CompanyCode, links to a transaction detail and a transfer detail, and bool flags for sold,
 * defective, lost, in-transit and four kinds of allocation. Each column has a static descriptor
 * and a typed property that reads or writes the row through the Entity base. Audit rows for an
 * item are made by SerialNumberAudit.Create, which copies this entity's Id into the new row.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SerialNumberDataRow : Entity
    {
        protected SerialNumberDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors use the global::-qualified entity type because the base class also
        /// declares a string property named SerialNumber. The full name leaves no doubt which
        /// SerialNumber typeof refers to.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "CompanyCode", typeof(long));
        /// <summary>
        /// The flags are independent columns: nothing here stops an item being marked both sold and
        /// allocated, or both lost and in transit, so these accessors enforce no rule among them.
        /// </summary>
        public static readonly EntityColumn InTransitEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "InTransit", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "InvGroupId", typeof(long));
        /// <summary>
        /// There are four separate allocation flags (layaway, sales order, transfer, web order)
        /// rather than one status value, so a check for "allocated at all" must test each of them.
        /// </summary>
        public static readonly EntityColumn IsAllocatedLayawayEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsAllocatedLayaway", typeof(bool));
        public static readonly EntityColumn IsAllocatedSalesOrderEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsAllocatedSalesOrder", typeof(bool));
        public static readonly EntityColumn IsAllocatedTransferEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsAllocatedTransfer", typeof(bool));
        public static readonly EntityColumn IsAllocatedWebOrderEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsAllocatedWebOrder", typeof(bool));
        public static readonly EntityColumn IsDefectiveEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsDefective", typeof(bool));
        public static readonly EntityColumn IsLostItemEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsLostItem", typeof(bool));
        public static readonly EntityColumn IsSoldEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "IsSold", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "ProductId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "SerialNumber", typeof(string));
        /// <summary>
        /// TransactionDetailId and TransferDetailId are non-nullable longs, so the property types
        /// cannot express an item with no such link.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "TransactionDetailId", typeof(long));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.SerialNumber), "TransferDetailId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool InTransit { get => GetColumnValue<bool>(InTransitEntityColumn); set => SetColumnValue(InTransitEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsAllocatedLayaway { get => GetColumnValue<bool>(IsAllocatedLayawayEntityColumn); set => SetColumnValue(IsAllocatedLayawayEntityColumn, value); }
        public bool IsAllocatedSalesOrder { get => GetColumnValue<bool>(IsAllocatedSalesOrderEntityColumn); set => SetColumnValue(IsAllocatedSalesOrderEntityColumn, value); }
        public bool IsAllocatedTransfer { get => GetColumnValue<bool>(IsAllocatedTransferEntityColumn); set => SetColumnValue(IsAllocatedTransferEntityColumn, value); }
        public bool IsAllocatedWebOrder { get => GetColumnValue<bool>(IsAllocatedWebOrderEntityColumn); set => SetColumnValue(IsAllocatedWebOrderEntityColumn, value); }
        public bool IsDefective { get => GetColumnValue<bool>(IsDefectiveEntityColumn); set => SetColumnValue(IsDefectiveEntityColumn, value); }
        public bool IsLostItem { get => GetColumnValue<bool>(IsLostItemEntityColumn); set => SetColumnValue(IsLostItemEntityColumn, value); }
        public bool IsSold { get => GetColumnValue<bool>(IsSoldEntityColumn); set => SetColumnValue(IsSoldEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// This string property can be declared here on the base because C# forbids a member named
        /// like its own enclosing type, which would rule it out inside the SerialNumber class
        /// itself.
        /// </summary>
        public string SerialNumber { get => GetColumnValue<string>(SerialNumberEntityColumn); set => SetColumnValue(SerialNumberEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public long TransferDetailId { get => GetColumnValue<long>(TransferDetailIdEntityColumn); set => SetColumnValue(TransferDetailIdEntityColumn, value); }
    }

    public sealed partial class SerialNumber : SerialNumberDataRow
    {
        /// <summary>
        /// The sealed entity inherits the SerialNumber property, so reading SerialNumber on an
        /// instance of this type returns the serial text column.
        /// </summary>
        public SerialNumber(DataRowBuilder builder) : base(builder) { }
    }
}
