/*
 * Types a three-column row linking an id to a destination inventory group and a vendor, all held
 * as long. A static EntityColumn descriptor is shared by every instance for each column, and each
 * property gets and sets through it. The sealed subclass only adds the public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOCountsToCombineDataRow : Entity
    {
        protected viewPOCountsToCombineDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// In this row, PkId rather than Id is the column given the extra true argument. Code that
        /// looks rows up by that column must use PkId.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewPOCountsToCombine), "PkId", typeof(long), true);
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(viewPOCountsToCombine), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewPOCountsToCombine), "VendorId", typeof(long));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public long DestinationInvGroupId { get => GetColumnValue<long>(DestinationInvGroupIdEntityColumn); set => SetColumnValue(DestinationInvGroupIdEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
    }

    public sealed partial class viewPOCountsToCombine : viewPOCountsToCombineDataRow
    {
        public viewPOCountsToCombine(DataRowBuilder builder) : base(builder) { }
    }
}
