/*
 * Maps one row of the EmailTemplate table to typed properties, with one static EntityColumn per
 * column and a property that reads or writes it through the Entity base's column accessors. The
 * abstract DataRow class holds the mapping, and the sealed class is the type built from a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class EmailTemplateDataRow : Entity
    {
        protected EmailTemplateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EmailTemplate), "CompanyCode", typeof(long));
        /// <summary>
        /// TypeEnum is stored and exposed as a raw int. The row applies no enum conversion or range
        /// check, so any int value is kept as is.
        /// </summary>
        public static readonly EntityColumn TypeEnumEntityColumn = new EntityColumn(typeof(EmailTemplate), "TypeEnum", typeof(int));
        /// <summary>
        /// Inactive is a bool flag on the row itself; nothing here filters inactive templates out
        /// of queries.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(EmailTemplate), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public int TypeEnum { get => GetColumnValue<int>(TypeEnumEntityColumn); set => SetColumnValue(TypeEnumEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class EmailTemplate : EmailTemplateDataRow
    {
        public EmailTemplate(DataRowBuilder builder) : base(builder) { }
    }
}
