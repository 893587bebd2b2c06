/*
 * Maps a row that exposes just one column, CompanyCode, through the same static-descriptor pattern
 * as the other tables.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PromoTagsDataRow : Entity
    {
        protected PromoTagsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No column here is built with the extra true argument that the Id columns of the other
        /// tables carry.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PromoTags), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class PromoTags : PromoTagsDataRow
    {
        public PromoTags(DataRowBuilder builder) : base(builder) { }
    }
}
