/*
 * Maps a configuration row holding only an Id and the CompanyCode it belongs to, through one
 * static EntityColumn descriptor and one typed property per column; the sealed class adds nothing
 * beyond its constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerInfoConfigurationDataRow : Entity
    {
        protected CustomerInfoConfigurationDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CustomerInfoConfiguration), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class CustomerInfoConfiguration : CustomerInfoConfigurationDataRow
    {
        public CustomerInfoConfiguration(DataRowBuilder builder) : base(builder) { }
    }
}
