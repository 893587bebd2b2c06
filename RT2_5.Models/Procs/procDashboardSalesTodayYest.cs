/*
 * Declares a sealed row class and its abstract Entity base, joined by a constructor chain that
 * carries the DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procDashboardSalesTodayYestDataRow : Entity
    {
        protected procDashboardSalesTodayYestDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procDashboardSalesTodayYest : procDashboardSalesTodayYestDataRow
    {
        public procDashboardSalesTodayYest(DataRowBuilder builder) : base(builder) { }
    }
}
