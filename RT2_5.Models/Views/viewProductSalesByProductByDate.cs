/*
 * Gives typed access to a four-column row: Id, CompanyCode, EndDate and InvGroupId. The abstract
 * base declares one static EntityColumn per column, bound to the sealed
 * viewProductSalesByProductByDate type. Each property passes its descriptor to Entity's
 * GetColumnValue or SetColumnValue, and the sealed class only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSalesByProductByDateDataRow : Entity
    {
        protected viewProductSalesByProductByDateDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here given the extra true argument; the other three use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductSalesByProductByDate), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductSalesByProductByDate), "CompanyCode", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewProductSalesByProductByDate), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductSalesByProductByDate), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// The getter reads with the DateTime type argument, matching the typeof(DateTime) in its
        /// descriptor.
        /// </summary>
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewProductSalesByProductByDate : viewProductSalesByProductByDateDataRow
    {
        public viewProductSalesByProductByDate(DataRowBuilder builder) : base(builder) { }
    }
}
