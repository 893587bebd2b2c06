/*
 * Maps a row with a Processed flag and a ProductId onto an entity through static column
 * descriptors and typed accessors. This table declares no Id column and no column with the
 * trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WebPricePushRequestDataRow : Entity
    {
        protected WebPricePushRequestDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Processed is only a stored bool, and nothing in this class sets it.
        /// </summary>
        public static readonly EntityColumn ProcessedEntityColumn = new EntityColumn(typeof(WebPricePushRequest), "Processed", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(WebPricePushRequest), "ProductId", typeof(long));
        public bool Processed { get => GetColumnValue<bool>(ProcessedEntityColumn); set => SetColumnValue(ProcessedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class WebPricePushRequest : WebPricePushRequestDataRow
    {
        public WebPricePushRequest(DataRowBuilder builder) : base(builder) { }
    }
}
