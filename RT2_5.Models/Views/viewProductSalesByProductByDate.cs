using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSalesByProductByDateDataRow : Entity
    {
        protected viewProductSalesByProductByDateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductSalesByProductByDate), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewProductSalesByProductByDate : viewProductSalesByProductByDateDataRow
    {
        public viewProductSalesByProductByDate(DataRowBuilder builder) : base(builder) { }
    }
}
