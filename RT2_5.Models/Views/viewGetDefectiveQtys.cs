/*
 * Gives typed access to the rows of a view that has a single long column, ProductId, built with
 * the trailing true flag. The sealed class is the type that rows are created as.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetDefectiveQtysDataRow : Entity
    {
        protected viewGetDefectiveQtysDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetDefectiveQtys), "ProductId", typeof(long), true);
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewGetDefectiveQtys : viewGetDefectiveQtysDataRow
    {
        public viewGetDefectiveQtys(DataRowBuilder builder) : base(builder) { }
    }
}
