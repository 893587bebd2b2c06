/*
 * Wraps a view holding one boolean column, Inactive, as an entity with a property that reads and
 * writes through its static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewBundleFullDetailDataRow : Entity
    {
        protected viewBundleFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike most views here, no descriptor in this one is given the extra true argument.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewBundleFullDetail), "Inactive", typeof(bool));
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class viewBundleFullDetail : viewBundleFullDetailDataRow
    {
        public viewBundleFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
