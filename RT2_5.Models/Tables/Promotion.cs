/*
 * Maps promotion rows with an Id, a CompanyCode and a Name, and reads and writes each one through
 * the inherited column accessors keyed by static descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PromotionDataRow : Entity
    {
        protected PromotionDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Promotion), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Promotion), "CompanyCode", typeof(long));
        /// <summary>
        /// No default or trimming is applied to Name here, so callers see whatever the underlying
        /// column holds.
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Promotion), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class Promotion : PromotionDataRow
    {
        public Promotion(DataRowBuilder builder) : base(builder) { }
    }
}
