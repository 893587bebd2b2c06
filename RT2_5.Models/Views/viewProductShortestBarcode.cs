/*
 * Exposes a row holding an Id and a Barcode string as typed properties, each reading and writing
 * through a static EntityColumn descriptor; the sealed class only passes the DataRowBuilder to
 * Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductShortestBarcodeDataRow : Entity
    {
        protected viewProductShortestBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductShortestBarcode), "Id", typeof(long), true);
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(viewProductShortestBarcode), "Barcode", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// The string is handed back as Entity returns it; the property does not trim it, check its
        /// length or otherwise process the barcode.
        /// </summary>
        public string Barcode { get => GetColumnValue<string>(BarcodeEntityColumn); set => SetColumnValue(BarcodeEntityColumn, value); }
    }

    public sealed partial class viewProductShortestBarcode : viewProductShortestBarcodeDataRow
    {
        public viewProductShortestBarcode(DataRowBuilder builder) : base(builder) { }
    }
}
