/*
 * Maps one row of a product listing used for transfers onto typed C# properties through the
 * IdeaBlade.Persistence entity base class. The abstract DataRow class holds a static EntityColumn
 * descriptor for each column and one property per column; each getter reads through
 * GetColumnValue<T> and each setter writes through SetColumnValue, so the row's own storage holds
 * the values. The sealed viewProductsForTransfer subclass is the concrete type that every
 * descriptor names. Instances are built only from a DataRowBuilder handed down through both
 * constructors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductsForTransferDataRow : Entity
    {
        /// <summary>
        /// Protected, so only the sealed subclass can build this base. The builder is passed
        /// straight to Entity, which owns the row storage that every property below reads and
        /// writes.
        /// </summary>
        protected viewProductsForTransferDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument. Every
        /// descriptor names typeof(viewProductsForTransfer), the sealed subclass, rather than this
        /// abstract base.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Id", typeof(long), true);
        /// <summary>
        /// AllowOnTransfer is the only column here declared as a nullable value type (bool?). Its
        /// property can therefore return null. Inactive, EnforceSN and IsUOM are declared as plain
        /// bool.
        /// </summary>
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "AllowOnTransfer", typeof(bool?));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Description", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Inactive", typeof(bool));
        /// <summary>
        /// InvGroupId is declared as long. The same column name and type also appear in
        /// viewPromotionFullDetail and viewQtyOtherStores.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "InvGroupId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "SkuExtended", typeof(string));
        /// <summary>
        /// AverageCost, CatalogPrice, Margin and Msrp are all declared decimal. None of them is
        /// computed in this class; each is read and written as stored in the row.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "AverageCost", typeof(decimal));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Brand", typeof(string));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "CategoryName", typeof(string));
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "DepartmentName", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Description4", typeof(string));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "EnforceSN", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "IsUOM", typeof(bool));
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Margin", typeof(decimal));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Msrp", typeof(decimal));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Size2Description", typeof(string));
        public static readonly EntityColumn SubCategoryNameEntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "SubCategoryName", typeof(string));
        /// <summary>
        /// Udf1 through Udf8 are eight string columns that follow the same pattern. Only the name
        /// in each descriptor differs.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewProductsForTransfer), "Udf8", typeof(string));
        /// <summary>
        /// Each property passes its own static descriptor to GetColumnValue and SetColumnValue. The
        /// type argument T matches the typeof given in that descriptor, here long on both sides.
        /// Changing a column's type means changing the descriptor and the property together.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// The getter asks for bool? to match the descriptor, so a null stored value can come back
        /// as null rather than false.
        /// </summary>
        public bool? AllowOnTransfer { get => GetColumnValue<bool?>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string CategoryName { get => GetColumnValue<string>(CategoryNameEntityColumn); set => SetColumnValue(CategoryNameEntityColumn, value); }
        public string DepartmentName { get => GetColumnValue<string>(DepartmentNameEntityColumn); set => SetColumnValue(DepartmentNameEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// Margin returns the stored decimal as is. It is not derived from AverageCost or the price
        /// columns here.
        /// </summary>
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string SubCategoryName { get => GetColumnValue<string>(SubCategoryNameEntityColumn); set => SetColumnValue(SubCategoryNameEntityColumn, value); }
        /// <summary>
        /// The Udf properties all use GetColumnValue&lt;string&gt;, matching the string type in
        /// their descriptors.
        /// </summary>
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
    }

    public sealed partial class viewProductsForTransfer : viewProductsForTransferDataRow
    {
        /// <summary>
        /// Public constructor of the concrete row type. It only forwards the builder to the
        /// protected base constructor, which passes it on to Entity.
        /// </summary>
        public viewProductsForTransfer(DataRowBuilder builder) : base(builder) { }
    }
}
