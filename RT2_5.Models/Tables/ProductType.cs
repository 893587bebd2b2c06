/*
 * Maps product type rows to typed properties: an abstract base declares one static EntityColumn
 * per column, and each property reads or writes its value through the inherited GetColumnValue and
 * SetColumnValue with that descriptor. The sealed subclass is the type that is actually
 * constructed.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductTypeDataRow : Entity
    {
        protected ProductTypeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id is built with the fourth argument true, and every descriptor names the sealed
        /// ProductType rather than this base as its owning type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductType), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductType), "CompanyCode", typeof(long));
        public static readonly EntityColumn TypeNameEntityColumn = new EntityColumn(typeof(ProductType), "TypeName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string TypeName { get => GetColumnValue<string>(TypeNameEntityColumn); set => SetColumnValue(TypeNameEntityColumn, value); }
    }

    public sealed partial class ProductType : ProductTypeDataRow
    {
        public ProductType(DataRowBuilder builder) : base(builder) { }
    }
}
