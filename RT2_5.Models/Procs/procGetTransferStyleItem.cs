/*
 * Two-level row type over Entity; the sealed class passes its DataRowBuilder up through the
 * abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetTransferStyleItemDataRow : Entity
    {
        protected procGetTransferStyleItemDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procGetTransferStyleItem : procGetTransferStyleItemDataRow
    {
        public procGetTransferStyleItem(DataRowBuilder builder) : base(builder) { }
    }
}
