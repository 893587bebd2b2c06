/*
 * Typed row with one long column, WorkstationId, kept by the Entity base and reached through a
 * static EntityColumn registered against the sealed viewWorkstationLastZoutTime.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationLastZoutTimeDataRow : Entity
    {
        protected viewWorkstationLastZoutTimeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The single column, built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewWorkstationLastZoutTime), "WorkstationId", typeof(long), true);
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewWorkstationLastZoutTime : viewWorkstationLastZoutTimeDataRow
    {
        public viewWorkstationLastZoutTime(DataRowBuilder builder) : base(builder) { }
    }
}
