/*
 * Declares the row pair for procTopEmployeesInInvGroupBySales. The abstract base over Entity takes
 * the DataRowBuilder, and the sealed subclass hands its builder to that base unchanged.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopEmployeesInInvGroupBySalesDataRow : Entity
    {
        protected procTopEmployeesInInvGroupBySalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTopEmployeesInInvGroupBySales : procTopEmployeesInInvGroupBySalesDataRow
    {
        /// <summary>
        /// The base constructor is protected, so rows are made only through this sealed class.
        /// </summary>
        public procTopEmployeesInInvGroupBySales(DataRowBuilder builder) : base(builder) { }
    }
}
