/*
 * Maps configuration rows that expose an Id and a CompanyCode through static column descriptors
 * and inherited accessors, with the sealed QBD_Config as the constructible type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QBD_ConfigDataRow : Entity
    {
        protected QBD_ConfigDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id gets the extra true argument, and nothing here limits how many rows share one
        /// CompanyCode.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QBD_Config), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QBD_Config), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class QBD_Config : QBD_ConfigDataRow
    {
        public QBD_Config(DataRowBuilder builder) : base(builder) { }
    }
}
