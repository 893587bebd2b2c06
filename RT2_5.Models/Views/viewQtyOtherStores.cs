/*
 * Maps a per-store quantity row, keyed by InvStoreQtyId and carrying InvGroupId and ProductId,
 * onto typed long properties. Descriptors in the abstract base name the sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQtyOtherStoresDataRow : Entity
    {
        protected viewQtyOtherStoresDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Here InvStoreQtyId, rather than a column named Id, is the descriptor built with the
        /// extra true argument.
        /// </summary>
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "InvStoreQtyId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "InvGroupId", typeof(long));
        /// <summary>
        /// ProductId is a long column, the same name and type as in viewPurchaseOrdersFullDetail.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewQtyOtherStores), "ProductId", typeof(long));
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewQtyOtherStores : viewQtyOtherStoresDataRow
    {
        /// <summary>
        /// Forwards the builder through the base constructor.
        /// </summary>
        public viewQtyOtherStores(DataRowBuilder builder) : base(builder) { }
    }
}
