/*
 * Maps one row of the InvGroupPromotion table, linking an inventory group to a promotion by id, to
 * typed properties read and written through the Entity base's column accessors. The sealed class
 * is what the persistence layer builds from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class InvGroupPromotionDataRow : Entity
    {
        protected InvGroupPromotionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvGroupPromotion), "Id", typeof(long), true);
        /// <summary>
        /// This is the only table in this set without a CompanyCode column, so a query can scope
        /// these rows by company only through the linked group.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroupPromotion), "InvGroupId", typeof(long));
        public static readonly EntityColumn PromotionIdEntityColumn = new EntityColumn(typeof(InvGroupPromotion), "PromotionId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long PromotionId { get => GetColumnValue<long>(PromotionIdEntityColumn); set => SetColumnValue(PromotionIdEntityColumn, value); }
    }

    public sealed partial class InvGroupPromotion : InvGroupPromotionDataRow
    {
        public InvGroupPromotion(DataRowBuilder builder) : base(builder) { }
    }
}
