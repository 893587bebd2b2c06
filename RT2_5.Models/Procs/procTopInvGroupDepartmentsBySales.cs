/*
 * Declares the Entity row types for procTopInvGroupDepartmentsBySales. It pairs an abstract base
 * with a sealed subclass, and both constructors pass the DataRowBuilder straight to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopInvGroupDepartmentsBySalesDataRow : Entity
    {
        protected procTopInvGroupDepartmentsBySalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTopInvGroupDepartmentsBySales : procTopInvGroupDepartmentsBySalesDataRow
    {
        /// <summary>
        /// Only this public constructor makes rows; it forwards the builder unchanged.
        /// </summary>
        public procTopInvGroupDepartmentsBySales(DataRowBuilder builder) : base(builder) { }
    }
}
