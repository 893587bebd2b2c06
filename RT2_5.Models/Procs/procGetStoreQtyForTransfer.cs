/*
 * Two-layer Entity row type whose sealed class hands its DataRowBuilder to the abstract base and
 * on to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetStoreQtyForTransferDataRow : Entity
    {
        protected procGetStoreQtyForTransferDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetStoreQtyForTransfer : procGetStoreQtyForTransferDataRow
    {
        public procGetStoreQtyForTransfer(DataRowBuilder builder) : base(builder) { }
    }
}
