/*
 * Exposes two long columns, PkId and InvGroupId, as properties of viewProductOnOrderQty through
 * the same descriptor-and-accessor pattern, with PkId the only column passed true as the fourth
 * EntityColumn argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductOnOrderQtyDataRow : Entity
    {
        protected viewProductOnOrderQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewProductOnOrderQty), "PkId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductOnOrderQty), "InvGroupId", typeof(long));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        /// <summary>
        /// InvGroupId is a plain long, so its property never returns null.
        /// </summary>
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewProductOnOrderQty : viewProductOnOrderQtyDataRow
    {
        public viewProductOnOrderQty(DataRowBuilder builder) : base(builder) { }
    }
}
