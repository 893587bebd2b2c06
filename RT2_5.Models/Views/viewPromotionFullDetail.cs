/*
 * Maps a promotion row, with its date range and two active flags, onto typed properties through
 * IdeaBlade.Persistence. The System import is there for the DateTime columns. Static descriptors
 * in the abstract base name the sealed subclass, and each property routes through GetColumnValue
 * or SetColumnValue with its descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPromotionFullDetailDataRow : Entity
    {
        protected viewPromotionFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// EndDate and StartDate are declared as non-nullable DateTime. No check here keeps
        /// StartDate before EndDate.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// IsActive and StoreIsActive are separate bool columns. This class does not combine them;
        /// each property returns its own stored value.
        /// </summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "IsActive", typeof(bool));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "StartDate", typeof(DateTime));
        public static readonly EntityColumn StoreIsActiveEntityColumn = new EntityColumn(typeof(viewPromotionFullDetail), "StoreIsActive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// The getter's DateTime type argument matches the EndDate descriptor's typeof(DateTime).
        /// </summary>
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsActive { get => GetColumnValue<bool>(IsActiveEntityColumn); set => SetColumnValue(IsActiveEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public bool StoreIsActive { get => GetColumnValue<bool>(StoreIsActiveEntityColumn); set => SetColumnValue(StoreIsActiveEntityColumn, value); }
    }

    public sealed partial class viewPromotionFullDetail : viewPromotionFullDetailDataRow
    {
        /// <summary>
        /// Forwards the builder through the base constructor to Entity.
        /// </summary>
        public viewPromotionFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
