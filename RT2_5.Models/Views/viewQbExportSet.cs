/*
 * Maps a QuickBooks export-set row with long Id and CompanyCode columns onto typed properties. It
 * follows the same abstract base plus sealed subclass pattern.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQbExportSetDataRow : Entity
    {
        protected viewQbExportSetDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id carries the extra true argument and CompanyCode does not.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQbExportSet), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQbExportSet), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewQbExportSet : viewQbExportSetDataRow
    {
        /// <summary>
        /// Forwards the builder through the protected base constructor.
        /// </summary>
        public viewQbExportSet(DataRowBuilder builder) : base(builder) { }
    }
}
