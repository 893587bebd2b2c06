/*
 * Presents one row of a two-column result, a category code with its product count, as a typed
 * entity: static descriptors name each column and fix its type, and the two properties read and
 * write the row's values through them.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCategoryProductCountDataRow : Entity
    {
        protected viewCategoryProductCountDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The only descriptor here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewCategoryProductCount), "CategoryCode", typeof(long), true);
        public static readonly EntityColumn ProductCountEntityColumn = new EntityColumn(typeof(viewCategoryProductCount), "ProductCount", typeof(int));
        public long CategoryCode { get => GetColumnValue<long>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public int ProductCount { get => GetColumnValue<int>(ProductCountEntityColumn); set => SetColumnValue(ProductCountEntityColumn, value); }
    }

    public sealed partial class viewCategoryProductCount : viewCategoryProductCountDataRow
    {
        public viewCategoryProductCount(DataRowBuilder builder) : base(builder) { }
    }
}
