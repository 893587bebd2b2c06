/*
 * Exposes the six columns of viewTransQtysToDeduct as typed properties: MinId, the column given
 * the extra true flag, four long identifiers and a bool IsNonInventory. The static EntityColumn
 * descriptors on the abstract base are shared by every instance. Each property reads or writes its
 * column through GetColumnValue or SetColumnValue, using the type its descriptor declares. The
 * sealed subclass is constructed from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransQtysToDeductDataRow : Entity
    {
        protected viewTransQtysToDeductDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Here the flagged column is MinId, rather than an Id or PkId as in the sibling views.
        /// </summary>
        public static readonly EntityColumn MinIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "MinId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "InvGroupId", typeof(long));
        /// <summary>
        /// IsNonInventory is a non-nullable bool, so each row reads as true or false.
        /// </summary>
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewTransQtysToDeduct), "WorkstationId", typeof(long));
        public long MinId { get => GetColumnValue<long>(MinIdEntityColumn); set => SetColumnValue(MinIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewTransQtysToDeduct : viewTransQtysToDeductDataRow
    {
        public viewTransQtysToDeduct(DataRowBuilder builder) : base(builder) { }
    }
}
