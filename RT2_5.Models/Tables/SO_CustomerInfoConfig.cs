/*
 * Maps a customer-info configuration row as an entity exposing only a long CompanyCode, read and
 * written through one static descriptor. No column here gets the extra true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SO_CustomerInfoConfigDataRow : Entity
    {
        protected SO_CustomerInfoConfigDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SO_CustomerInfoConfig), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class SO_CustomerInfoConfig : SO_CustomerInfoConfigDataRow
    {
        public SO_CustomerInfoConfig(DataRowBuilder builder) : base(builder) { }
    }
}
