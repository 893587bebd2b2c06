/*
 * Wraps a view with a single column, ProductId, as an entity whose one property reads and writes
 * through a static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewAddDefectiveProductListDataRow : Entity
    {
        protected viewAddDefectiveProductListDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductId is both the only column and the only one created with the extra true argument.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewAddDefectiveProductList), "ProductId", typeof(long), true);
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewAddDefectiveProductList : viewAddDefectiveProductListDataRow
    {
        public viewAddDefectiveProductList(DataRowBuilder builder) : base(builder) { }
    }
}
