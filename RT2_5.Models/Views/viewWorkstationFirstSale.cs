/*
 * Typed row with one long column, WorkstationId, stored in the Entity base and reached through a
 * static descriptor registered against the sealed viewWorkstationFirstSale.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationFirstSaleDataRow : Entity
    {
        protected viewWorkstationFirstSaleDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Created with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewWorkstationFirstSale), "WorkstationId", typeof(long), true);
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewWorkstationFirstSale : viewWorkstationFirstSaleDataRow
    {
        public viewWorkstationFirstSale(DataRowBuilder builder) : base(builder) { }
    }
}
