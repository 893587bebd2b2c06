/*
 * Maps one row of the EmailConfig table, holding SMTP connection settings for a company, to typed
 * properties. Each static EntityColumn pairs a column name with its CLR type, and each property
 * reads or writes its column through GetColumnValue and SetColumnValue on the Entity base. The
 * abstract DataRow class carries the whole mapping, and the sealed EmailConfig class is what the
 * persistence layer instantiates from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class EmailConfigDataRow : Entity
    {
        protected EmailConfigDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmailConfig), "Id", typeof(long), true);
        public static readonly EntityColumn SmtpServerEntityColumn = new EntityColumn(typeof(EmailConfig), "SmtpServer", typeof(string));
        /// <summary>
        /// SmtpPort is an int column, and nothing in this row checks that it falls in a valid port
        /// range.
        /// </summary>
        public static readonly EntityColumn SmtpPortEntityColumn = new EntityColumn(typeof(EmailConfig), "SmtpPort", typeof(int));
        public static readonly EntityColumn SmtpUsernameEntityColumn = new EntityColumn(typeof(EmailConfig), "SmtpUsername", typeof(string));
        /// <summary>
        /// SmtpPassword and AesIv are both plain string columns; the properties store and return
        /// their text unchanged, with no conversion of their own.
        /// </summary>
        public static readonly EntityColumn SmtpPasswordEntityColumn = new EntityColumn(typeof(EmailConfig), "SmtpPassword", typeof(string));
        public static readonly EntityColumn AesIvEntityColumn = new EntityColumn(typeof(EmailConfig), "AesIv", typeof(string));
        /// <summary>
        /// CheckCertificateRevocation is a non-nullable bool, so the setting always has a true or
        /// false value on a loaded row.
        /// </summary>
        public static readonly EntityColumn CheckCertificateRevocationEntityColumn = new EntityColumn(typeof(EmailConfig), "CheckCertificateRevocation", typeof(bool));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EmailConfig), "CompanyCode", typeof(long));
        /// <summary>
        /// InvGroupId is the only nullable column in this table, typed long? in both the column and
        /// the property. Reading it can therefore give null, where the InvGroupId of other tables
        /// in this set is always a long.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EmailConfig), "InvGroupId", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string SmtpServer { get => GetColumnValue<string>(SmtpServerEntityColumn); set => SetColumnValue(SmtpServerEntityColumn, value); }
        public int SmtpPort { get => GetColumnValue<int>(SmtpPortEntityColumn); set => SetColumnValue(SmtpPortEntityColumn, value); }
        public string SmtpUsername { get => GetColumnValue<string>(SmtpUsernameEntityColumn); set => SetColumnValue(SmtpUsernameEntityColumn, value); }
        public string SmtpPassword { get => GetColumnValue<string>(SmtpPasswordEntityColumn); set => SetColumnValue(SmtpPasswordEntityColumn, value); }
        public string AesIv { get => GetColumnValue<string>(AesIvEntityColumn); set => SetColumnValue(AesIvEntityColumn, value); }
        public bool CheckCertificateRevocation { get => GetColumnValue<bool>(CheckCertificateRevocationEntityColumn); set => SetColumnValue(CheckCertificateRevocationEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class EmailConfig : EmailConfigDataRow
    {
        public EmailConfig(DataRowBuilder builder) : base(builder) { }
    }
}
