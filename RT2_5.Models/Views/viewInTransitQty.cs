/*
 * Gives typed access to the columns of one row of in-transit quantity data. An abstract base
 * declares a static EntityColumn descriptor for each column and a property that reads or writes
 * through it, and a sealed subclass is the type actually built from a DataRowBuilder. Every
 * descriptor names the sealed subclass as its owner, so the columns belong to that type rather
 * than to the abstract base. The row keeps no fields of its own: every property goes through
 * Entity's GetColumnValue and SetColumnValue.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInTransitQtyDataRow : Entity
    {
        /// <summary>
        /// Protected, so rows are only made through the sealed subclass, which hands the same
        /// builder down to Entity.
        /// </summary>
        protected viewInTransitQtyDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The quoted string, not the property name, identifies the column. Renaming a property
        /// leaves the column it reads unchanged, while changing the string points the property at a
        /// different column.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewInTransitQty), "StoreName", typeof(string));
        public static readonly EntityColumn InboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInTransitQty), "InboundTransitQty", typeof(decimal));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewInTransitQty), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn OutboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInTransitQty), "OutboundTransitQty", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewInTransitQty), "Color", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewInTransitQty), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewInTransitQty), "Size2", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewInTransitQty), "Description", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewInTransitQty), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInTransitQty), "SkuExtended", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInTransitQty), "CompanyCode", typeof(long));
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        /// <summary>
        /// Each property pairs a getter and a setter over one descriptor. Assigning 5m here passes
        /// 5m to SetColumnValue with InboundTransitQtyEntityColumn, and the getter reads through
        /// that same descriptor as a decimal.
        /// </summary>
        public decimal InboundTransitQty { get => GetColumnValue<decimal>(InboundTransitQtyEntityColumn); set => SetColumnValue(InboundTransitQtyEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public decimal OutboundTransitQty { get => GetColumnValue<decimal>(OutboundTransitQtyEntityColumn); set => SetColumnValue(OutboundTransitQtyEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewInTransitQty : viewInTransitQtyDataRow
    {
        public viewInTransitQty(DataRowBuilder builder) : base(builder) { }
    }
}
