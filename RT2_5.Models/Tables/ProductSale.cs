/*
 * Maps product sale rows to entities with an Id, a CompanyCode and an IsActive flag, each property
 * reading and writing its column through a static EntityColumn descriptor; the sealed subclass
 * adds only the public DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductSaleDataRow : Entity
    {
        protected ProductSaleDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductSale), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductSale), "CompanyCode", typeof(long));
        /// <summary>
        /// This table uses IsActive, true when active, where the other product tables here use
        /// Inactive, so the flag's sense is reversed.
        /// </summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(ProductSale), "IsActive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsActive { get => GetColumnValue<bool>(IsActiveEntityColumn); set => SetColumnValue(IsActiveEntityColumn, value); }
    }

    public sealed partial class ProductSale : ProductSaleDataRow
    {
        public ProductSale(DataRowBuilder builder) : base(builder) { }
    }
}
