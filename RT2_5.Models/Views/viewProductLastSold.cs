/*
 * Typed row over a product last sold view holding Id, InvGroupId, ProductId and a LastSold
 * timestamp, each reached through its static EntityColumn descriptor and the inherited column
 * accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductLastSoldDataRow : Entity
    {
        protected viewProductLastSoldDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone uses the four-argument descriptor with true.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductLastSold), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductLastSold), "InvGroupId", typeof(long));
        /// <summary>
        /// LastSold is a non-nullable DateTime, so the property type has no null to offer. The row
        /// carries InvGroupId next to ProductId, and both are plain long columns.
        /// </summary>
        public static readonly EntityColumn LastSoldEntityColumn = new EntityColumn(typeof(viewProductLastSold), "LastSold", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductLastSold), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime LastSold { get => GetColumnValue<DateTime>(LastSoldEntityColumn); set => SetColumnValue(LastSoldEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewProductLastSold : viewProductLastSoldDataRow
    {
        public viewProductLastSold(DataRowBuilder builder) : base(builder) { }
    }
}
