/*
 * Maps a two-column view pairing an InvGroupId with a ProductId onto typed long properties. Both
 * read and write through the inherited column accessors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSimpleInvGroupQtyListDataRow : Entity
    {
        protected viewSimpleInvGroupQtyListDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor here passes the fourth true argument that Id and RTPKId receive in other
        /// classes of this document, and these two ids are the only columns.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewSimpleInvGroupQtyList), "ProductId", typeof(long));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewSimpleInvGroupQtyList : viewSimpleInvGroupQtyListDataRow
    {
        public viewSimpleInvGroupQtyList(DataRowBuilder builder) : base(builder) { }
    }
}
