/*
 * Declares the row types for procTotalProductQuantitiesSoldByDateRange: an abstract base over
 * Entity and a sealed subclass, both forwarding their DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTotalProductQuantitiesSoldByDateRangeDataRow : Entity
    {
        protected procTotalProductQuantitiesSoldByDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTotalProductQuantitiesSoldByDateRange : procTotalProductQuantitiesSoldByDateRangeDataRow
    {
        /// <summary>
        /// This is a public constructor; rows of this type come only from a DataRowBuilder.
        /// </summary>
        public procTotalProductQuantitiesSoldByDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
