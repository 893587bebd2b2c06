/*
 * Gives typed access to one product row: an identifier, strings for color, four descriptions,
 * sizes, vendor fields and two sku forms, plus a company code. Each column has a static
 * EntityColumn descriptor built with the sealed viewProductBasic as its owner. Each property
 * routes its get and set through that descriptor via Entity's GetColumnValue and SetColumnValue.
 * The abstract base cannot be built directly; the sealed subclass's public constructor forwards
 * its DataRowBuilder to it.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductBasicDataRow : Entity
    {
        /// <summary>
        /// Both classes are partial, so further members can be added in other declarations of the
        /// same class without editing these.
        /// </summary>
        protected viewProductBasicDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here declared with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductBasic), "Id", typeof(long), true);
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductBasic), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductBasic), "Description", typeof(string));
        /// <summary>
        /// Description through Description4 are four separate string columns. Each property reads
        /// only its own column, so nothing here combines them.
        /// </summary>
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductBasic), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductBasic), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductBasic), "Description4", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductBasic), "PrimaryVendor", typeof(string));
        /// <summary>
        /// Adding a column takes a new descriptor plus a property that passes that descriptor to
        /// both accessors. Passing another property's descriptor would make two properties share
        /// one column.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewProductBasic), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductBasic), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductBasic), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductBasic), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductBasic), "SkuExtended", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductBasic), "CompanyCode", typeof(long));
        /// <summary>
        /// Each getter's type argument repeats the type given to its descriptor: long for Id and
        /// CompanyCode, and string for the rest.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewProductBasic : viewProductBasicDataRow
    {
        public viewProductBasic(DataRowBuilder builder) : base(builder) { }
    }
}
