/*
 * Maps a bundle row with a long Id and a bool Inactive flag, both read and written through static
 * EntityColumn descriptors bound to the sealed Bundle type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class BundleDataRow : Entity
    {
        protected BundleDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Bundle), "Id", typeof(long), true);
        /// <summary>
        /// Inactive is a non-nullable bool, so its accessor's type argument must stay bool to match
        /// the descriptor.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Bundle), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class Bundle : BundleDataRow
    {
        public Bundle(DataRowBuilder builder) : base(builder) { }
    }
}
