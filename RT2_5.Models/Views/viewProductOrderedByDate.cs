/*
 * Exposes CompanyCode, InvGroupId and OrderDate as typed properties of viewProductOrderedByDate
 * through static descriptors and the inherited column accessors; System is imported for the
 * DateTime column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductOrderedByDateDataRow : Entity
    {
        protected viewProductOrderedByDateDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike the other row classes here, none of these three descriptors is created with a
        /// fourth argument of true; all use the three-argument form.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductOrderedByDate), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductOrderedByDate), "InvGroupId", typeof(long));
        public static readonly EntityColumn OrderDateEntityColumn = new EntityColumn(typeof(viewProductOrderedByDate), "OrderDate", typeof(DateTime));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// OrderDate is a non-nullable DateTime, so the property returns a DateTime value rather
        /// than null.
        /// </summary>
        public DateTime OrderDate { get => GetColumnValue<DateTime>(OrderDateEntityColumn); set => SetColumnValue(OrderDateEntityColumn, value); }
    }

    public sealed partial class viewProductOrderedByDate : viewProductOrderedByDateDataRow
    {
        public viewProductOrderedByDate(DataRowBuilder builder) : base(builder) { }
    }
}
