/*
 * Declares the row types for procTotalStoreSalesByDateRange. The abstract Entity base and the
 * sealed subclass do nothing beyond passing the DataRowBuilder on.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTotalStoreSalesByDateRangeDataRow : Entity
    {
        protected procTotalStoreSalesByDateRangeDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public sealed partial class procTotalStoreSalesByDateRange : procTotalStoreSalesByDateRangeDataRow
    {
        /// <summary>
        /// This is the only public constructor, because the base one is protected.
        /// </summary>
        public procTotalStoreSalesByDateRange(DataRowBuilder builder) : base(builder) { }
    }
}
