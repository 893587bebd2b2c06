/*
 * Presents a three-column row (CompanyCode, EndDate, InvGroupId) as typed properties. Each
 * property reads or writes its column through a static EntityColumn shared by all instances, and
 * the sealed class only forwards the DataRowBuilder to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSalesByDateDataRow : Entity
    {
        protected viewProductSalesByDateDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of the three descriptors passes the extra true argument, and the class declares no
        /// Id column.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductSalesByDate), "CompanyCode", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewProductSalesByDate), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductSalesByDate), "InvGroupId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewProductSalesByDate : viewProductSalesByDateDataRow
    {
        public viewProductSalesByDate(DataRowBuilder builder) : base(builder) { }
    }
}
