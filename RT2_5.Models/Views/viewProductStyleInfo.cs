/*
 * Maps a twelve-column product style row onto typed properties. The abstract base declares a
 * static EntityColumn per column, each naming the sealed viewProductStyleInfo type. Every property
 * reads and writes only through its own descriptor via Entity, and the sealed class only forwards
 * the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductStyleInfoDataRow : Entity
    {
        /// <summary>
        /// Runs only while a subclass is being constructed and passes the builder to Entity
        /// unchanged.
        /// </summary>
        protected viewProductStyleInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Description", typeof(string));
        /// <summary>
        /// Description2 to Description4 are separate string columns, each with its own descriptor
        /// and property; nothing in the class combines them with Description.
        /// </summary>
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Description4", typeof(string));
        /// <summary>
        /// InvGroupId and ProductId are the only long columns.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "IsNonInventory", typeof(bool));
        /// <summary>
        /// ProductId uses the three-argument form; no descriptor in this file passes the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "ProductId", typeof(long));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductStyleInfo), "SkuExtended", typeof(string));
        /// <summary>
        /// All twelve properties follow one pattern. The getter's type argument equals the type in
        /// the descriptor, and the setter writes through the same descriptor, so changing one
        /// column's type has to be done in both places.
        /// </summary>
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewProductStyleInfo : viewProductStyleInfoDataRow
    {
        public viewProductStyleInfo(DataRowBuilder builder) : base(builder) { }
    }
}
