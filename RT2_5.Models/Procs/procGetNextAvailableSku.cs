/*
 * Row type with one column, NextSku, typed long? so it can hold null.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetNextAvailableSkuDataRow : Entity
    {
        protected procGetNextAvailableSkuDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Shares the name NextSku with the column on procGetNextSku, but each descriptor names its
        /// own owner type and they differ in nullability, so the two properties are not
        /// interchangeable.
        /// </summary>
        public static readonly EntityColumn NextSkuEntityColumn = new EntityColumn(typeof(procGetNextAvailableSku), "NextSku", typeof(long?));
        public long? NextSku { get => GetColumnValue<long?>(NextSkuEntityColumn); set => SetColumnValue(NextSkuEntityColumn, value); }
    }

    public sealed partial class procGetNextAvailableSku : procGetNextAvailableSkuDataRow
    {
        public procGetNextAvailableSku(DataRowBuilder builder) : base(builder) { }
    }
}
