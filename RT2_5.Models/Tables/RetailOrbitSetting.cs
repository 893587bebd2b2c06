/*
 * Maps a settings row as an entity exposing only a long CompanyCode, read and written through one
 * static descriptor. The sealed class just forwards its DataRowBuilder to the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RetailOrbitSettingDataRow : Entity
    {
        protected RetailOrbitSettingDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(RetailOrbitSetting), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class RetailOrbitSetting : RetailOrbitSettingDataRow
    {
        public RetailOrbitSetting(DataRowBuilder builder) : base(builder) { }
    }
}
