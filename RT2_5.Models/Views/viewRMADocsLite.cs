/*
 * Gives typed access to two long columns, CompanyCode and InvGroupId. It uses the same pattern as
 * the other view rows: static descriptors, accessor properties and a sealed concrete type.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewRMADocsLiteDataRow : Entity
    {
        protected viewRMADocsLiteDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of the columns is built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewRMADocsLite), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewRMADocsLite), "InvGroupId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewRMADocsLite : viewRMADocsLiteDataRow
    {
        public viewRMADocsLite(DataRowBuilder builder) : base(builder) { }
    }
}
