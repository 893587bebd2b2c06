/*
 * Declares the Entity row types for procTopDepartmentsBySales. The abstract base and the sealed
 * class both only pass their DataRowBuilder on to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopDepartmentsBySalesDataRow : Entity
    {
        protected procTopDepartmentsBySalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTopDepartmentsBySales : procTopDepartmentsBySalesDataRow
    {
        /// <summary>
        /// This constructor is public, so rows can be built straight from a DataRowBuilder.
        /// </summary>
        public procTopDepartmentsBySales(DataRowBuilder builder) : base(builder) { }
    }
}
