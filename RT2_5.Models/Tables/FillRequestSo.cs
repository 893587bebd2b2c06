/*
 * Maps one row of the FillRequestSo table to typed properties. It has the same company, group,
 * workstation, product and processed columns as FillRequest, plus a TransactionId and two detail
 * ids. Each static EntityColumn names a column and its CLR type, and each property reads or writes
 * its column through GetColumnValue and SetColumnValue on the Entity base. The sealed class is
 * what the persistence layer builds from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class FillRequestSoDataRow : Entity
    {
        protected FillRequestSoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(FillRequestSo), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(FillRequestSo), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "WorkstationId", typeof(long));
        /// <summary>
        /// TransactionId is a non-nullable long. Nothing here links it to another row or checks
        /// that it exists.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "TransactionId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "ProductId", typeof(long));
        /// <summary>
        /// IsProcessed is a plain stored bool; this class neither sets it nor filters on it.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(FillRequestSo), "IsProcessed", typeof(bool));
        /// <summary>
        /// PurchaseOrderDetailId and TransferDetailId are both non-nullable longs. The row neither
        /// requires nor prevents a value in both, and nothing here picks between them.
        /// </summary>
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "PurchaseOrderDetailId", typeof(long));
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(FillRequestSo), "TransferDetailId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public long PurchaseOrderDetailId { get => GetColumnValue<long>(PurchaseOrderDetailIdEntityColumn); set => SetColumnValue(PurchaseOrderDetailIdEntityColumn, value); }
        public long TransferDetailId { get => GetColumnValue<long>(TransferDetailIdEntityColumn); set => SetColumnValue(TransferDetailIdEntityColumn, value); }
    }

    public sealed partial class FillRequestSo : FillRequestSoDataRow
    {
        public FillRequestSo(DataRowBuilder builder) : base(builder) { }
    }
}
