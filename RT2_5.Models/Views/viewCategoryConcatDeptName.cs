/*
 * Wraps a view with a single string column, Description, as an entity whose property reads and
 * writes through a static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCategoryConcatDeptNameDataRow : Entity
    {
        protected viewCategoryConcatDeptNameDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor in this view is given the extra true argument, and Description, being a
        /// string, may hold null.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCategoryConcatDeptName), "Description", typeof(string));
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
    }

    public sealed partial class viewCategoryConcatDeptName : viewCategoryConcatDeptNameDataRow
    {
        public viewCategoryConcatDeptName(DataRowBuilder builder) : base(builder) { }
    }
}
