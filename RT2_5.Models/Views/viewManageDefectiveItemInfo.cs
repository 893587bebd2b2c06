/*
 * Gives typed access to a row describing one item: its product, inventory group and vendor ids,
 * plus text for SKU, sizes, colour, description and vendor name. A static EntityColumn per column
 * is shared by every instance. Each property routes its get and set through that descriptor, so a
 * property and its descriptor are edited as a pair. The abstract base carries all columns, and the
 * sealed subclass exists only to expose a public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewManageDefectiveItemInfoDataRow : Entity
    {
        /// <summary>
        /// This constructor is protected so that only the sealed subclass can build this abstract
        /// base. The builder is handed on to Entity as it arrives.
        /// </summary>
        protected viewManageDefectiveItemInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Description", typeof(string));
        /// <summary>
        /// Id is the single column here given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Id", typeof(long), true);
        /// <summary>
        /// The id columns are declared as non-nullable long. A column that may be empty would need
        /// long? in both the descriptor and the property, as LabelLayoutId has in the product
        /// catalog row.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "InvGroupId", typeof(long));
        /// <summary>
        /// PrimaryVendor holds text and PrimaryVendorId holds a number. They are separate columns,
        /// and neither property computes one from the other.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "PrimaryVendorId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "Sku", typeof(string));
        /// <summary>
        /// SkuExtended is its own string column. Nothing in this class builds it from Sku or from
        /// the size or colour columns.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewManageDefectiveItemInfo), "SkuExtended", typeof(string));
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public long PrimaryVendorId { get => GetColumnValue<long>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewManageDefectiveItemInfo : viewManageDefectiveItemInfoDataRow
    {
        /// <summary>
        /// The public constructor of the concrete type passes the builder up through the protected
        /// base constructor.
        /// </summary>
        public viewManageDefectiveItemInfo(DataRowBuilder builder) : base(builder) { }
    }
}
