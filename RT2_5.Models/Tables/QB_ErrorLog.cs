/*
 * Maps one error-log row as an entity with three typed columns. Each column is described once by a
 * static EntityColumn, and each property reads or writes its value through that descriptor with
 * the inherited GetColumnValue and SetColumnValue. The abstract DataRow class holds all columns
 * and properties, while the sealed QB_ErrorLog only passes its DataRowBuilder up to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_ErrorLogDataRow : Entity
    {
        protected QB_ErrorLogDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptor is tied to the concrete QB_ErrorLog type, not the abstract base, and only
        /// this Id column gets the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QB_ErrorLog), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_ErrorLog), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(QB_ErrorLog), "CreateDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
    }

    public sealed partial class QB_ErrorLog : QB_ErrorLogDataRow
    {
        public QB_ErrorLog(DataRowBuilder builder) : base(builder) { }
    }
}
