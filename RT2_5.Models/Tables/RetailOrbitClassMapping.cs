/*
 * Maps a class-mapping row as an entity that exposes only its Id, read and written as a long
 * through a single static descriptor built for the RetailOrbitClassMapping type.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RetailOrbitClassMappingDataRow : Entity
    {
        protected RetailOrbitClassMappingDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RetailOrbitClassMapping), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class RetailOrbitClassMapping : RetailOrbitClassMappingDataRow
    {
        public RetailOrbitClassMapping(DataRowBuilder builder) : base(builder) { }
    }
}
