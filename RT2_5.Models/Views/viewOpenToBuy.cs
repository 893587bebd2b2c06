/*
 * Types a row holding a month and a year as int values, using two static EntityColumn descriptors
 * and matching properties. Unlike most rows beside it, neither descriptor passes the extra true
 * argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewOpenToBuyDataRow : Entity
    {
        protected viewOpenToBuyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Month and year are int, not long. The GetColumnValue and SetColumnValue calls below
        /// therefore use int and must keep matching these descriptors.
        /// </summary>
        public static readonly EntityColumn MonthNumericEntityColumn = new EntityColumn(typeof(viewOpenToBuy), "MonthNumeric", typeof(int));
        public static readonly EntityColumn YearNumericEntityColumn = new EntityColumn(typeof(viewOpenToBuy), "YearNumeric", typeof(int));
        public int MonthNumeric { get => GetColumnValue<int>(MonthNumericEntityColumn); set => SetColumnValue(MonthNumericEntityColumn, value); }
        public int YearNumeric { get => GetColumnValue<int>(YearNumericEntityColumn); set => SetColumnValue(YearNumericEntityColumn, value); }
    }

    public sealed partial class viewOpenToBuy : viewOpenToBuyDataRow
    {
        public viewOpenToBuy(DataRowBuilder builder) : base(builder) { }
    }
}
