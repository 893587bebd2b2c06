/*
 * Maps one row of the EConduitSettings table to typed properties. Each static EntityColumn names a
 * column and its CLR type, and each property reads or writes that column through the Entity base's
 * GetColumnValue and SetColumnValue. The abstract DataRow class holds the mapping, and the sealed
 * class is the concrete type the persistence layer builds from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class EConduitSettingsDataRow : Entity
    {
        protected EConduitSettingsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here built with the extra true argument. CompanyCode, InvGroupId
        /// and WorkstationId are plain non-nullable longs, so each always reads back as a number.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EConduitSettings), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(EConduitSettings), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EConduitSettings), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(EConduitSettings), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class EConduitSettings : EConduitSettingsDataRow
    {
        public EConduitSettings(DataRowBuilder builder) : base(builder) { }
    }
}
