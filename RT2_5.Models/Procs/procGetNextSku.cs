/*
 * Row type holding a single long NextSku column, read and written through its static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetNextSkuDataRow : Entity
    {
        protected procGetNextSkuDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Non-nullable here, in contrast to the long? NextSku on procGetNextAvailableSku.
        /// </summary>
        public static readonly EntityColumn NextSkuEntityColumn = new EntityColumn(typeof(procGetNextSku), "NextSku", typeof(long));
        public long NextSku { get => GetColumnValue<long>(NextSkuEntityColumn); set => SetColumnValue(NextSkuEntityColumn, value); }
    }

    public sealed partial class procGetNextSku : procGetNextSkuDataRow
    {
        public procGetNextSku(DataRowBuilder builder) : base(builder) { }
    }
}
