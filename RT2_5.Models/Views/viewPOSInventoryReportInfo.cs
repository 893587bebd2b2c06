/*
 * Types a three-column row giving an inventory group, a product and an orderable flag. It uses
 * static EntityColumn descriptors and matching properties that read and write through them. None
 * of its descriptors passes the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSInventoryReportInfoDataRow : Entity
    {
        protected viewPOSInventoryReportInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPOSInventoryReportInfo), "InvGroupId", typeof(long));
        /// <summary>
        /// IsOrderable is the row's only bool. The descriptor type and the GetColumnValue type
        /// argument are both bool.
        /// </summary>
        public static readonly EntityColumn IsOrderableEntityColumn = new EntityColumn(typeof(viewPOSInventoryReportInfo), "IsOrderable", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPOSInventoryReportInfo), "ProductId", typeof(long));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsOrderable { get => GetColumnValue<bool>(IsOrderableEntityColumn); set => SetColumnValue(IsOrderableEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewPOSInventoryReportInfo : viewPOSInventoryReportInfoDataRow
    {
        public viewPOSInventoryReportInfo(DataRowBuilder builder) : base(builder) { }
    }
}
