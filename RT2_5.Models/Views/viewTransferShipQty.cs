/*
 * Maps rows of viewTransferShipQty to entities with a single long Id column. The abstract base
 * holds the static column descriptor and the typed property, and the sealed subclass is the
 * concrete type built from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransferShipQtyDataRow : Entity
    {
        protected viewTransferShipQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransferShipQty), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewTransferShipQty : viewTransferShipQtyDataRow
    {
        public viewTransferShipQty(DataRowBuilder builder) : base(builder) { }
    }
}
