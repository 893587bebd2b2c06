/*
 * Sealed Entity row type whose constructor relays the DataRowBuilder through its abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetStylesByVendorDataRow : Entity
    {
        protected procGetStylesByVendorDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetStylesByVendor : procGetStylesByVendorDataRow
    {
        public procGetStylesByVendor(DataRowBuilder builder) : base(builder) { }
    }
}
