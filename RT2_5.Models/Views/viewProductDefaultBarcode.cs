using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductDefaultBarcodeDataRow : Entity
    {
        protected viewProductDefaultBarcodeDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductDefaultBarcode), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewProductDefaultBarcode : viewProductDefaultBarcodeDataRow
    {
        public viewProductDefaultBarcode(DataRowBuilder builder) : base(builder) { }
    }
}
