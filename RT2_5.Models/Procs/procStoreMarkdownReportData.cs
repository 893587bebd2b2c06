/*
 * Sets up a sealed row type over an abstract Entity base. Both constructors just pass the
 * DataRowBuilder along, and neither class declares columns or properties.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStoreMarkdownReportDataDataRow : Entity
    {
        protected procStoreMarkdownReportDataDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procStoreMarkdownReportData : procStoreMarkdownReportDataDataRow
    {
        public procStoreMarkdownReportData(DataRowBuilder builder) : base(builder) { }
    }
}
