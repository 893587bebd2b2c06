/*
 * Declares the row types for procTopEmployeesBySales. The sealed class is built from a
 * DataRowBuilder and forwards it, through its abstract base, to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopEmployeesBySalesDataRow : Entity
    {
        protected procTopEmployeesBySalesDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTopEmployeesBySales : procTopEmployeesBySalesDataRow
    {
        /// <summary>
        /// This is the only public way in, because the base constructor is protected.
        /// </summary>
        public procTopEmployeesBySales(DataRowBuilder builder) : base(builder) { }
    }
}
