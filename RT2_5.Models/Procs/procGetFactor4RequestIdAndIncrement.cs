/*
 * Row type exposing a single long column, NextRequestId, through a static descriptor owned by the
 * sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetFactor4RequestIdAndIncrementDataRow : Entity
    {
        protected procGetFactor4RequestIdAndIncrementDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Typed as non-nullable long, unlike the long? columns on some sibling row types, so the
        /// property cannot carry null.
        /// </summary>
        public static readonly EntityColumn NextRequestIdEntityColumn = new EntityColumn(typeof(procGetFactor4RequestIdAndIncrement), "NextRequestId", typeof(long));
        public long NextRequestId { get => GetColumnValue<long>(NextRequestIdEntityColumn); set => SetColumnValue(NextRequestIdEntityColumn, value); }
    }

    public sealed partial class procGetFactor4RequestIdAndIncrement : procGetFactor4RequestIdAndIncrementDataRow
    {
        public procGetFactor4RequestIdAndIncrement(DataRowBuilder builder) : base(builder) { }
    }
}
