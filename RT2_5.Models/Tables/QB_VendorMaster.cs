/*
 * Maps a company-scoped vendor row with an active flag, a display name and a vendor number as an
 * entity. Each property reads and writes through its static EntityColumn descriptor with the
 * inherited accessors. No column here is built with the trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_VendorMasterDataRow : Entity
    {
        protected QB_VendorMasterDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Active is true for an enabled vendor. This is the opposite sense of
        /// QbExportInvGroup.Inactive, so a filter copied between the two tables must flip the
        /// comparison.
        /// </summary>
        public static readonly EntityColumn ActiveEntityColumn = new EntityColumn(typeof(QB_VendorMaster), "Active", typeof(bool));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_VendorMaster), "CompanyCode", typeof(long));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(QB_VendorMaster), "DisplayName", typeof(string));
        /// <summary>
        /// VendorId is a long, the same type as Receiving.VendorId, but this class declares no
        /// lookup that joins the two.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(QB_VendorMaster), "VendorId", typeof(long));
        public bool Active { get => GetColumnValue<bool>(ActiveEntityColumn); set => SetColumnValue(ActiveEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
    }

    public sealed partial class QB_VendorMaster : QB_VendorMasterDataRow
    {
        public QB_VendorMaster(DataRowBuilder builder) : base(builder) { }
    }
}
