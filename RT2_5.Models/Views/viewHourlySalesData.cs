/*
 * Gives typed access to the rows of a view with six columns. Its keyed column is MinId, not Id,
 * and EndDateTest is a DateTime, which is why System is imported. The other columns are long
 * CompanyCode, InvGroupId and WorkstationId and a string TransactionStatus. Each property reads or
 * writes through the inherited GetColumnValue or SetColumnValue with its own static descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewHourlySalesDataDataRow : Entity
    {
        protected viewHourlySalesDataDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDateTest is declared as a non-nullable DateTime in both its descriptor and its
        /// property.
        /// </summary>
        public static readonly EntityColumn EndDateTestEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "EndDateTest", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "InvGroupId", typeof(long));
        /// <summary>
        /// MinId is the only column here built with the trailing true flag; the type has no Id
        /// column.
        /// </summary>
        public static readonly EntityColumn MinIdEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "MinId", typeof(long), true);
        /// <summary>
        /// TransactionStatus is held as a string, so its values are not restricted to a fixed set
        /// by this type.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "TransactionStatus", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewHourlySalesData), "WorkstationId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDateTest { get => GetColumnValue<DateTime>(EndDateTestEntityColumn); set => SetColumnValue(EndDateTestEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// The MinId property is a plain long, so the getter returns a number rather than null.
        /// </summary>
        public long MinId { get => GetColumnValue<long>(MinIdEntityColumn); set => SetColumnValue(MinIdEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewHourlySalesData : viewHourlySalesDataDataRow
    {
        public viewHourlySalesData(DataRowBuilder builder) : base(builder) { }
    }
}
