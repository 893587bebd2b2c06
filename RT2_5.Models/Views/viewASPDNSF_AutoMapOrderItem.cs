/*
 * Maps a five-column view to an entity: a company code, a key-flagged Id, the order GUID and order
 * number as strings, and a nullable product id. Each column is read and written through its static
 * descriptor. The abstract base carries the columns, and the sealed subclass supplies the public
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewASPDNSF_AutoMapOrderItemDataRow : Entity
    {
        protected viewASPDNSF_AutoMapOrderItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewASPDNSF_AutoMapOrderItem), "CompanyCode", typeof(long));
        /// <summary>
        /// Id is the only descriptor in this view given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewASPDNSF_AutoMapOrderItem), "Id", typeof(long), true);
        public static readonly EntityColumn OrderGUIDEntityColumn = new EntityColumn(typeof(viewASPDNSF_AutoMapOrderItem), "OrderGUID", typeof(string));
        public static readonly EntityColumn OrderNumberEntityColumn = new EntityColumn(typeof(viewASPDNSF_AutoMapOrderItem), "OrderNumber", typeof(string));
        /// <summary>
        /// ProductId is declared long? in both the descriptor and the GetColumnValue call, so a row
        /// can carry no product. The two types must change together.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewASPDNSF_AutoMapOrderItem), "ProductId", typeof(long?));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string OrderGUID { get => GetColumnValue<string>(OrderGUIDEntityColumn); set => SetColumnValue(OrderGUIDEntityColumn, value); }
        public string OrderNumber { get => GetColumnValue<string>(OrderNumberEntityColumn); set => SetColumnValue(OrderNumberEntityColumn, value); }
        public long? ProductId { get => GetColumnValue<long?>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewASPDNSF_AutoMapOrderItem : viewASPDNSF_AutoMapOrderItemDataRow
    {
        public viewASPDNSF_AutoMapOrderItem(DataRowBuilder builder) : base(builder) { }
    }
}
