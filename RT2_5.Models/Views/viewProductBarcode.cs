/*
 * Gives typed access to five columns of a product barcode row through the IdeaBlade persistence
 * Entity base. Each static EntityColumn names one column and its CLR type, and each matching
 * property reads and writes the row value through GetColumnValue and SetColumnValue with that
 * descriptor. The abstract DataRow class holds the descriptors and accessors; the sealed subclass
 * is the concrete type the descriptors name, and both constructors only pass a DataRowBuilder down
 * to the base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductBarcodeDataRow : Entity
    {
        protected viewProductBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(viewProductBarcode), "Barcode", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductBarcode), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductBarcode), "Inactive", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductBarcode), "ProductId", typeof(long));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductBarcode), "SkuExtended", typeof(string));
        /// <summary>
        /// The generic type given to GetColumnValue matches the type declared on the descriptor, so
        /// changing one means changing the other.
        /// </summary>
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewProductBarcode : viewProductBarcodeDataRow
    {
        public viewProductBarcode(DataRowBuilder builder) : base(builder) { }
    }
}
