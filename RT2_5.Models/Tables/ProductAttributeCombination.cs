/*
 * Maps a product attribute combination row that holds only an Id column, read and written through
 * a static EntityColumn descriptor; the sealed subclass adds just the public constructor taking a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductAttributeCombinationDataRow : Entity
    {
        protected ProductAttributeCombinationDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductAttributeCombination), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class ProductAttributeCombination : ProductAttributeCombinationDataRow
    {
        public ProductAttributeCombination(DataRowBuilder builder) : base(builder) { }
    }
}
