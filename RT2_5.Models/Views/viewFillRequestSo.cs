/*
 * Gives typed access to the rows of a view that has the same six columns as viewFillRequest, plus
 * PurchaseOrderDetailId. Each static EntityColumn descriptor names its column, its CLR type and
 * the sealed viewFillRequestSo type. Each property goes through GetColumnValue or SetColumnValue
 * with its own descriptor, so a column's name and type are set in one place.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewFillRequestSoDataRow : Entity
    {
        protected viewFillRequestSoDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// As in viewFillRequest, Id is the only column built with the trailing true flag; the rest
        /// use the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "Id", typeof(long), true);
        /// <summary>
        /// PurchaseOrderDetailId is the one column that viewFillRequest lacks. Its string must
        /// match the view's column name, and its long type must match the property below.
        /// </summary>
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "PurchaseOrderDetailId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "WorkstationId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "ProductId", typeof(long));
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(viewFillRequestSo), "IsProcessed", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long PurchaseOrderDetailId { get => GetColumnValue<long>(PurchaseOrderDetailIdEntityColumn); set => SetColumnValue(PurchaseOrderDetailIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// IsProcessed is read as a plain bool, not bool?, in the same way as its counterpart in
        /// viewFillRequest.
        /// </summary>
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
    }

    public sealed partial class viewFillRequestSo : viewFillRequestSoDataRow
    {
        /// <summary>
        /// The public constructor on the sealed type is what allows row objects to exist, because
        /// the abstract base cannot be instantiated.
        /// </summary>
        public viewFillRequestSo(DataRowBuilder builder) : base(builder) { }
    }
}
