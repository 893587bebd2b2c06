/*
 * Maps a return-type row as an entity that exposes only its long Id, whose descriptor is built
 * with the extra true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ReturnTypeDataRow : Entity
    {
        protected ReturnTypeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReturnType), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class ReturnType : ReturnTypeDataRow
    {
        public ReturnType(DataRowBuilder builder) : base(builder) { }
    }
}
