/*
 * Two-layer Entity row type, with the sealed class forwarding its DataRowBuilder through the
 * abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetBeginningOnHandDataRow : Entity
    {
        protected procGetBeginningOnHandDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetBeginningOnHand : procGetBeginningOnHandDataRow
    {
        public procGetBeginningOnHand(DataRowBuilder builder) : base(builder) { }
    }
}
