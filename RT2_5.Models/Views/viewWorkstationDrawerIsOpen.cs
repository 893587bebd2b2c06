/*
 * Typed row with a single long column, WorkstationId, read and written through the Entity base via
 * a static EntityColumn registered against the sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationDrawerIsOpenDataRow : Entity
    {
        protected viewWorkstationDrawerIsOpenDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Built with the trailing true argument, unlike a plain column descriptor.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewWorkstationDrawerIsOpen), "WorkstationId", typeof(long), true);
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewWorkstationDrawerIsOpen : viewWorkstationDrawerIsOpenDataRow
    {
        public viewWorkstationDrawerIsOpen(DataRowBuilder builder) : base(builder) { }
    }
}
