/*
 * Maps one row of the EmailTemplateImage table to typed properties. Each static EntityColumn names
 * a column and its type, and the matching property goes through GetColumnValue or SetColumnValue
 * on the Entity base. The sealed class is the concrete type built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class EmailTemplateImageDataRow : Entity
    {
        protected EmailTemplateImageDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailTemplateImage), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EmailTemplateImage), "CompanyCode", typeof(long));
        /// <summary>
        /// EmailTemplateId is a plain non-nullable long column. Nothing in this row looks up a
        /// matching EmailTemplate or checks that one exists, and it exposes no navigation property
        /// to one.
        /// </summary>
        public static readonly EntityColumn EmailTemplateIdEntityColumn = new EntityColumn(typeof(EmailTemplateImage), "EmailTemplateId", typeof(long));
        /// <summary>
        /// Inactive is kept per image, separate from the Inactive flag on EmailTemplate; the two
        /// are not linked here.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(EmailTemplateImage), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmailTemplateId { get => GetColumnValue<long>(EmailTemplateIdEntityColumn); set => SetColumnValue(EmailTemplateIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class EmailTemplateImage : EmailTemplateImageDataRow
    {
        public EmailTemplateImage(DataRowBuilder builder) : base(builder) { }
    }
}
