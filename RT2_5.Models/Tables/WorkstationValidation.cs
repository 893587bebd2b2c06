/*
 * Maps a row of CompanyCode and WorkstationId as longs. Each property reads and writes through a
 * static column bound to the sealed WorkstationValidation.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkstationValidationDataRow : Entity
    {
        protected WorkstationValidationDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WorkstationValidation), "CompanyCode", typeof(long));
        /// <summary>
        /// No column here gets the trailing true argument. WorkstationId is a plain long with no
        /// navigation property back to Workstation in this class.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(WorkstationValidation), "WorkstationId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class WorkstationValidation : WorkstationValidationDataRow
    {
        public WorkstationValidation(DataRowBuilder builder) : base(builder) { }
    }
}
