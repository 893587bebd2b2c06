using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductVendorQtyDetailsByInvGroupDataRow : Entity
    {
        /// <summary>
        /// This view declares no columns, so its rows have no typed properties beyond what Entity
        /// itself provides.
        /// </summary>
        protected viewProductVendorQtyDetailsByInvGroupDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class viewProductVendorQtyDetailsByInvGroup : viewProductVendorQtyDetailsByInvGroupDataRow
    {
        public viewProductVendorQtyDetailsByInvGroup(DataRowBuilder builder) : base(builder) { }
    }
}
