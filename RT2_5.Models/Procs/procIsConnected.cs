/*
 * Row type with one int column, IsConnected, read and written through a static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procIsConnectedDataRow : Entity
    {
        protected procIsConnectedDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Typed int rather than bool, so callers get a number back and must compare it themselves.
        /// </summary>
        public static readonly EntityColumn IsConnectedEntityColumn = new EntityColumn(typeof(procIsConnected), "IsConnected", typeof(int));
        public int IsConnected { get => GetColumnValue<int>(IsConnectedEntityColumn); set => SetColumnValue(IsConnectedEntityColumn, value); }
    }

    public sealed partial class procIsConnected : procIsConnectedDataRow
    {
        public procIsConnected(DataRowBuilder builder) : base(builder) { }
    }
}
