/*
 * Maps a row as an entity that exposes only CompanyCode. With no Id descriptor, no column here
 * gets the extra true argument that the Id columns of the other tables receive.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RetailOrbitDataDataRow : Entity
    {
        protected RetailOrbitDataDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(RetailOrbitData), "CompanyCode", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class RetailOrbitData : RetailOrbitDataDataRow
    {
        public RetailOrbitData(DataRowBuilder builder) : base(builder) { }
    }
}
