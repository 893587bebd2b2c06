/*
 * Maps a credential row with only a long Id and a string CartType, both stored in the data row and
 * reached through static EntityColumn descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2CartCredDataRow : Entity
    {
        protected Api2CartCredDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2CartCred), "Id", typeof(long), true);
        /// <summary>
        /// CartType is free text here, and nothing in this class limits its values.
        /// </summary>
        public static readonly EntityColumn CartTypeEntityColumn = new EntityColumn(typeof(Api2CartCred), "CartType", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string CartType { get => GetColumnValue<string>(CartTypeEntityColumn); set => SetColumnValue(CartTypeEntityColumn, value); }
    }

    public sealed partial class Api2CartCred : Api2CartCredDataRow
    {
        public Api2CartCred(DataRowBuilder builder) : base(builder) { }
    }
}
