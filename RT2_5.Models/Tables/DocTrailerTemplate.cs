/*
 * Maps a document trailer template row: a stored DocTrailer string tied to a company and a
 * document type, and optionally to an inventory group, with an Inactive flag. It uses one static
 * EntityColumn descriptor and one typed property per column, as elsewhere in the model, and the
 * sealed class adds nothing.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class DocTrailerTemplateDataRow : Entity
    {
        protected DocTrailerTemplateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "CompanyCode", typeof(long));
        /// <summary>
        /// The only nullable column here, declared long? in both the descriptor and the getter. A
        /// template may therefore carry no group at all, whereas DefectiveItem's InvGroupId is a
        /// plain long.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "InvGroupId", typeof(long?));
        public static readonly EntityColumn DocTypeIdEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "DocTypeId", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "Inactive", typeof(bool));
        /// <summary>
        /// The trailer text is stored as one string, and the class does not parse or render it.
        /// </summary>
        public static readonly EntityColumn DocTrailerEntityColumn = new EntityColumn(typeof(DocTrailerTemplate), "DocTrailer", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long? InvGroupId { get => GetColumnValue<long?>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long DocTypeId { get => GetColumnValue<long>(DocTypeIdEntityColumn); set => SetColumnValue(DocTypeIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string DocTrailer { get => GetColumnValue<string>(DocTrailerEntityColumn); set => SetColumnValue(DocTrailerEntityColumn, value); }
    }

    public sealed partial class DocTrailerTemplate : DocTrailerTemplateDataRow
    {
        public DocTrailerTemplate(DataRowBuilder builder) : base(builder) { }
    }
}
