/*
 * Maps package detail rows that carry their own Id and a PromotionId, using static column
 * descriptors and inherited accessors like the other table classes.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PromotionPackageDetailDataRow : Entity
    {
        protected PromotionPackageDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id has the extra true argument and PromotionId does not, and no navigation to Promotion
        /// is defined in this class.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PromotionPackageDetail), "Id", typeof(long), true);
        public static readonly EntityColumn PromotionIdEntityColumn = new EntityColumn(typeof(PromotionPackageDetail), "PromotionId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long PromotionId { get => GetColumnValue<long>(PromotionIdEntityColumn); set => SetColumnValue(PromotionIdEntityColumn, value); }
    }

    public sealed partial class PromotionPackageDetail : PromotionPackageDetailDataRow
    {
        public PromotionPackageDetail(DataRowBuilder builder) : base(builder) { }
    }
}
