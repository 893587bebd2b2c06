/*
 * Maps a product default barcode view row onto three long properties, Id, CompanyCode and
 * ProductId, each read and written through the Entity base using its static EntityColumn
 * descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductDefaultBarcodeDataRow : Entity
    {
        protected viewProductDefaultBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the extra true argument; CompanyCode and ProductId are plain long
        /// columns, so neither property can hold null.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductDefaultBarcode), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductDefaultBarcode), "CompanyCode", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductDefaultBarcode), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewProductDefaultBarcode : viewProductDefaultBarcodeDataRow
    {
        public viewProductDefaultBarcode(DataRowBuilder builder) : base(builder) { }
    }
}
