/*
 * Exposes a row of ProductId and InvGroupId, both long, as properties backed by static
 * EntityColumn descriptors. ProductId is the one declared with the extra true argument, and the
 * sealed subclass supplies the only public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductCatalogSearchDataRow : Entity
    {
        protected viewProductCatalogSearchDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductCatalogSearch), "ProductId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductCatalogSearch), "InvGroupId", typeof(long));
        /// <summary>
        /// Setting ProductId to 42 passes 42 to SetColumnValue with ProductIdEntityColumn, and the
        /// getter reads the same descriptor.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewProductCatalogSearch : viewProductCatalogSearchDataRow
    {
        public viewProductCatalogSearch(DataRowBuilder builder) : base(builder) { }
    }
}
