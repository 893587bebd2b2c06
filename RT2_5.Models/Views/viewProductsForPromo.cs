/*
 * Maps a thirteen-column product row with cost, price and category text onto typed properties. The
 * abstract base declares one static EntityColumn per column, bound to the sealed
 * viewProductsForPromo type and shared by every instance. Each property reads or writes only
 * through its descriptor via Entity, and the sealed class only forwards the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductsForPromoDataRow : Entity
    {
        /// <summary>
        /// Runs only as part of building a subclass; it hands the builder to Entity and adds
        /// nothing.
        /// </summary>
        protected viewProductsForPromoDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Inactive", typeof(bool));
        /// <summary>
        /// AverageCost and Price are the two decimal columns.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "AverageCost", typeof(decimal));
        /// <summary>
        /// Brand, Category, Department and SubCategory are plain string columns; the class keeps no
        /// link between them.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Brand", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Category", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Department", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Description", typeof(string));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Price", typeof(decimal));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductsForPromo), "SubCategory", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        /// <summary>
        /// The getter reads with the decimal type argument, so callers get decimal values that
        /// match the descriptor's declared type.
        /// </summary>
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        /// <summary>
        /// Price and AverageCost are independent; the class computes no margin or comparison
        /// between them.
        /// </summary>
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
    }

    public sealed partial class viewProductsForPromo : viewProductsForPromoDataRow
    {
        /// <summary>
        /// Forwards the builder unchanged; every column and accessor comes from
        /// viewProductsForPromoDataRow.
        /// </summary>
        public viewProductsForPromo(DataRowBuilder builder) : base(builder) { }
    }
}
