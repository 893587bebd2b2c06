/*
 * Declares a sealed row class and its abstract Entity base, linked only by a constructor chain
 * that passes the DataRowBuilder down.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCheckNewNotificationsDataRow : Entity
    {
        protected procCheckNewNotificationsDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procCheckNewNotifications : procCheckNewNotificationsDataRow
    {
        public procCheckNewNotifications(DataRowBuilder builder) : base(builder) { }
    }
}
