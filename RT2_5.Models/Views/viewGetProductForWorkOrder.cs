/*
 * Gives typed access to the rows of a view with a single long column, ProductId, built with the
 * trailing true flag. It has the same shape as viewGetDefectiveQtys.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetProductForWorkOrderDataRow : Entity
    {
        protected viewGetProductForWorkOrderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetProductForWorkOrder), "ProductId", typeof(long), true);
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewGetProductForWorkOrder : viewGetProductForWorkOrderDataRow
    {
        /// <summary>
        /// The rows are created as this sealed type, whose constructor hands the builder straight
        /// to the abstract base.
        /// </summary>
        public viewGetProductForWorkOrder(DataRowBuilder builder) : base(builder) { }
    }
}
