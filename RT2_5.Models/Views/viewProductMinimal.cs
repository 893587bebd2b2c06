/*
 * Maps a smaller set of 15 columns onto typed properties for viewProductMinimal with the same
 * pattern: static EntityColumn descriptors bound to the sealed type, and properties that route
 * every read and write through the inherited GetColumnValue and SetColumnValue. The sealed class
 * only forwards the DataRowBuilder to the protected base constructor. No DateTime column appears,
 * so System is not imported.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductMinimalDataRow : Entity
    {
        /// <summary>
        /// Protected so that only a subclass such as viewProductMinimal can call it; the builder
        /// goes to the Entity base unchanged.
        /// </summary>
        protected viewProductMinimalDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// These descriptors are separate static objects from like-named ones on other row classes,
        /// such as ColorEntityColumn, because each is bound to typeof(viewProductMinimal); a
        /// descriptor belongs to one entity type. Id is the only one passed true as the fourth
        /// argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductMinimal), "Id", typeof(long), true);
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductMinimal), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductMinimal), "Description", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductMinimal), "Inactive", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(viewProductMinimal), "IsWebItem", typeof(bool));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductMinimal), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductMinimal), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductMinimal), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductMinimal), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductMinimal), "SkuExtended", typeof(string));
        /// <summary>
        /// CatalogPrice is a non-nullable decimal, whereas the two variable price bounds below are
        /// decimal? and can hold no value.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductMinimal), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductMinimal), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductMinimal), "IsUOM", typeof(bool));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewProductMinimal), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewProductMinimal), "VariableMinPrice", typeof(decimal?));
        /// <summary>
        /// One property per descriptor, in the same order; each getter's type argument must stay
        /// equal to the type its descriptor declares, for example long here and decimal? for the
        /// variable prices.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsWebItem { get => GetColumnValue<bool>(IsWebItemEntityColumn); set => SetColumnValue(IsWebItemEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// Neither variable price property looks at the other, so a maximum below the minimum is
        /// passed to the base as given.
        /// </summary>
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
    }

    public sealed partial class viewProductMinimal : viewProductMinimalDataRow
    {
        /// <summary>
        /// Public so row-creating code can build the concrete type; partial so other declarations
        /// can add members.
        /// </summary>
        public viewProductMinimal(DataRowBuilder builder) : base(builder) { }
    }
}
