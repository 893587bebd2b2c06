/*
 * Exposes a row of five columns as typed properties: two long ids, a receive date, and nullable
 * decimal cost and quantity. Static descriptors in the abstract base are shared across instances.
 * Each property hands its descriptor to the inherited get and set calls.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewReceivingCostsByDayDataRow : Entity
    {
        protected viewReceivingCostsByDayDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor here takes the trailing true argument, so none of these columns is flagged
        /// the way Id columns are in the neighbouring views.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewReceivingCostsByDay), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewReceivingCostsByDay), "ProductId", typeof(long));
        public static readonly EntityColumn ReceiveDateEntityColumn = new EntityColumn(typeof(viewReceivingCostsByDay), "ReceiveDate", typeof(DateTime));
        /// <summary>
        /// ExtCost and Quantity are declared as decimal?, so their properties can hold and assign
        /// null. The long and DateTime columns above have no null form.
        /// </summary>
        public static readonly EntityColumn ExtCostEntityColumn = new EntityColumn(typeof(viewReceivingCostsByDay), "ExtCost", typeof(decimal?));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewReceivingCostsByDay), "Quantity", typeof(decimal?));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public DateTime ReceiveDate { get => GetColumnValue<DateTime>(ReceiveDateEntityColumn); set => SetColumnValue(ReceiveDateEntityColumn, value); }
        /// <summary>
        /// The nullable generic argument must match the typeof(decimal?) on the descriptor;
        /// dropping the ? from only one side leaves them out of step.
        /// </summary>
        public decimal? ExtCost { get => GetColumnValue<decimal?>(ExtCostEntityColumn); set => SetColumnValue(ExtCostEntityColumn, value); }
        public decimal? Quantity { get => GetColumnValue<decimal?>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
    }

    public sealed partial class viewReceivingCostsByDay : viewReceivingCostsByDayDataRow
    {
        public viewReceivingCostsByDay(DataRowBuilder builder) : base(builder) { }
    }
}
