/*
 * Typed row of three columns, CompanyCode, EndDate and InvGroupId, held by the Entity base and
 * reached through static descriptors registered against the sealed viewWorkstationSalesByDate.
 * None of its columns is created with the trailing true argument that some other rows use.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationSalesByDateDataRow : Entity
    {
        protected viewWorkstationSalesByDateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkstationSalesByDate), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate is typed DateTime, not DateTime?, so the property always returns a date value.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewWorkstationSalesByDate), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWorkstationSalesByDate), "InvGroupId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewWorkstationSalesByDate : viewWorkstationSalesByDateDataRow
    {
        public viewWorkstationSalesByDate(DataRowBuilder builder) : base(builder) { }
    }
}
