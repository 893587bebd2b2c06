/*
 * Holds per-company label text: a TaxLabel and two HeaderUdf entries, each with a Show flag and a
 * Label string. Columns are read and written through the inherited accessors with static
 * descriptors. Id is the one column built with the trailing true flag.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CompanyLabelDataRow : Entity
    {
        protected CompanyLabelDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CompanyLabel), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode is an ordinary column here, so nothing in this class stops two rows from
        /// sharing a company.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyLabel), "CompanyCode", typeof(long));
        public static readonly EntityColumn TaxLabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "TaxLabel", typeof(string));
        /// <summary>
        /// Each HeaderUdf entry is split into a Show flag and a Label. The flag does not clear or
        /// alter the label value, and both are stored as set.
        /// </summary>
        public static readonly EntityColumn HeaderUdf1ShowEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf1Show", typeof(bool));
        public static readonly EntityColumn HeaderUdf1LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf1Label", typeof(string));
        public static readonly EntityColumn HeaderUdf2ShowEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf2Show", typeof(bool));
        public static readonly EntityColumn HeaderUdf2LabelEntityColumn = new EntityColumn(typeof(CompanyLabel), "HeaderUdf2Label", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// TaxLabel is a plain string, and no default value is applied to it here.
        /// </summary>
        public string TaxLabel { get => GetColumnValue<string>(TaxLabelEntityColumn); set => SetColumnValue(TaxLabelEntityColumn, value); }
        public bool HeaderUdf1Show { get => GetColumnValue<bool>(HeaderUdf1ShowEntityColumn); set => SetColumnValue(HeaderUdf1ShowEntityColumn, value); }
        public string HeaderUdf1Label { get => GetColumnValue<string>(HeaderUdf1LabelEntityColumn); set => SetColumnValue(HeaderUdf1LabelEntityColumn, value); }
        public bool HeaderUdf2Show { get => GetColumnValue<bool>(HeaderUdf2ShowEntityColumn); set => SetColumnValue(HeaderUdf2ShowEntityColumn, value); }
        public string HeaderUdf2Label { get => GetColumnValue<string>(HeaderUdf2LabelEntityColumn); set => SetColumnValue(HeaderUdf2LabelEntityColumn, value); }
    }

    public sealed partial class CompanyLabel : CompanyLabelDataRow
    {
        /// <summary>
        /// This sealed type is the one the descriptors reference, and it forwards the builder.
        /// </summary>
        public CompanyLabel(DataRowBuilder builder) : base(builder) { }
    }
}
