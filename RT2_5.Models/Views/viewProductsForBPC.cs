/*
 * Exposes one product row as typed properties: Id and CompanyCode as long, and color, description,
 * primary vendor, two sizes and two sku forms as strings. Static EntityColumn descriptors, each
 * owned by the sealed viewProductsForBPC, name the columns, and every property routes its get and
 * set through one of them. The abstract base holds all of this; the sealed subclass only adds the
 * public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductsForBPCDataRow : Entity
    {
        protected viewProductsForBPCDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column declared with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Id", typeof(long), true);
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Description", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Size2", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are separate columns with separate descriptors, so setting one never
        /// changes the other through this code.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "SkuExtended", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductsForBPC), "CompanyCode", typeof(long));
        /// <summary>
        /// Each property pairs GetColumnValue&lt;T&gt; and SetColumnValue over the same descriptor,
        /// so a read returns the column that a write targets. The getter's type argument matches
        /// the type given to that descriptor.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewProductsForBPC : viewProductsForBPCDataRow
    {
        public viewProductsForBPC(DataRowBuilder builder) : base(builder) { }
    }
}
