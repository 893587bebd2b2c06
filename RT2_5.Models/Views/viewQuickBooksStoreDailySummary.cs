/*
 * Exposes three columns, PkId, CompanyCode and EndDate, as typed properties on a row object.
 * Static descriptors in the abstract base are shared by every instance. Each property gets or sets
 * its value by passing its own descriptor to the inherited column accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksStoreDailySummaryDataRow : Entity
    {
        protected viewQuickBooksStoreDailySummaryDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// PkId alone is constructed with the extra true argument, so it is set apart from
        /// CompanyCode and EndDate.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewQuickBooksStoreDailySummary), "PkId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewQuickBooksStoreDailySummary), "CompanyCode", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewQuickBooksStoreDailySummary), "EndDate", typeof(DateTime));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// The DateTime passed to GetColumnValue must stay the same as the typeof(DateTime) given
        /// to its descriptor, or the two would disagree on the column's type.
        /// </summary>
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksStoreDailySummary : viewQuickBooksStoreDailySummaryDataRow
    {
        public viewQuickBooksStoreDailySummary(DataRowBuilder builder) : base(builder) { }
    }
}
