/*
 * Maps a promotion row with a single long Id column onto a typed property, using the same abstract
 * DataRow base plus sealed subclass pattern on IdeaBlade.Persistence.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPromotionDataRow : Entity
    {
        protected viewPromotionDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptor names the sealed viewPromotion type and carries the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPromotion), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewPromotion : viewPromotionDataRow
    {
        /// <summary>
        /// Forwards the builder through the protected base constructor to Entity.
        /// </summary>
        public viewPromotion(DataRowBuilder builder) : base(builder) { }
    }
}
