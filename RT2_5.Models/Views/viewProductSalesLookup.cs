/*
 * Exposes a row's Id and ProductId, both long, through static EntityColumn descriptors and
 * matching properties. Id carries the extra true argument and ProductId does not.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSalesLookupDataRow : Entity
    {
        protected viewProductSalesLookupDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductSalesLookup), "Id", typeof(long), true);
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductSalesLookup), "ProductId", typeof(long));
        /// <summary>
        /// Both getters use GetColumnValue&lt;long&gt;, matching the typeof(long) given to their
        /// descriptors.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewProductSalesLookup : viewProductSalesLookupDataRow
    {
        public viewProductSalesLookup(DataRowBuilder builder) : base(builder) { }
    }
}
