/*
 * Maps rows of a product attribute table to entities with an Id, an Inactive flag and a Name, each
 * property reading and writing its value through a static EntityColumn descriptor; the sealed
 * subclass adds only the public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductAttributeDataRow : Entity
    {
        protected ProductAttributeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors name the sealed ProductAttribute type, not this base, and only Id gets
        /// the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductAttribute), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductAttribute), "Inactive", typeof(bool));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ProductAttribute), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class ProductAttribute : ProductAttributeDataRow
    {
        public ProductAttribute(DataRowBuilder builder) : base(builder) { }
    }
}
