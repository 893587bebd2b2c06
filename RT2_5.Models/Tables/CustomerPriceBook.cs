/*
 * Maps a per-customer product price row and resolves the product it prices. Besides a fixed
 * CustomerPrice, a row carries a nullable PercentOffCatalog and a UsePercentCalc flag, stored side
 * by side; these classes do not compute a price from them. The Product property queries for the
 * Product whose Id equals ProductId and returns the single entity from the PersistenceManager,
 * again on every read.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CustomerPriceBookDataRow : Entity
    {
        protected CustomerPriceBookDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "Id", typeof(long), true);
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "ProductId", typeof(long));
        public static readonly EntityColumn CustomerPriceEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "CustomerPrice", typeof(decimal));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "CustomerCode", typeof(long));
        /// <summary>
        /// Declared as decimal? in both the descriptor and the getter. A row can therefore hold no
        /// percentage at all, which reads back as null rather than zero.
        /// </summary>
        public static readonly EntityColumn PercentOffCatalogEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "PercentOffCatalog", typeof(decimal?));
        public static readonly EntityColumn UsePercentCalcEntityColumn = new EntityColumn(typeof(CustomerPriceBook), "UsePercentCalc", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public decimal CustomerPrice { get => GetColumnValue<decimal>(CustomerPriceEntityColumn); set => SetColumnValue(CustomerPriceEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public decimal? PercentOffCatalog { get => GetColumnValue<decimal?>(PercentOffCatalogEntityColumn); set => SetColumnValue(PercentOffCatalogEntityColumn, value); }
        public bool UsePercentCalc { get => GetColumnValue<bool>(UsePercentCalcEntityColumn); set => SetColumnValue(UsePercentCalcEntityColumn, value); }
    }

    public sealed partial class CustomerPriceBook : CustomerPriceBookDataRow
    {
        public CustomerPriceBook(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// Joins on Product's Id column, whereas other links in this model, such as Customer's
        /// addresses, join on a code column.
        /// </summary>
        public Product Product =>
            PersistenceManager.GetEntity<Product>(new RdbQuery(typeof(Product), ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductId));
    }
}
