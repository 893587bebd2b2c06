using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPurchaseOrdersFullDetailDataRow : Entity
    {
        protected viewPurchaseOrdersFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POId", typeof(long));
        public static readonly EntityColumn PONumberEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PONumber", typeof(string));
        public static readonly EntityColumn POOrderDateEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POOrderDate", typeof(DateTime));
        public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ReferenceNumber", typeof(string));
        public static readonly EntityColumn SeasonCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "SeasonCode", typeof(string));
        public static readonly EntityColumn OrderQuantityEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "OrderQuantity", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PurchaseOrderDetailId", typeof(long));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "QuantityReceived", typeof(decimal));
        public static readonly EntityColumn UnitCostEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "UnitCost", typeof(decimal));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long POId { get => GetColumnValue<long>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string PONumber { get => GetColumnValue<string>(PONumberEntityColumn); set => SetColumnValue(PONumberEntityColumn, value); }
        public DateTime POOrderDate { get => GetColumnValue<DateTime>(POOrderDateEntityColumn); set => SetColumnValue(POOrderDateEntityColumn, value); }
        public string ReferenceNumber { get => GetColumnValue<string>(ReferenceNumberEntityColumn); set => SetColumnValue(ReferenceNumberEntityColumn, value); }
        public string SeasonCode { get => GetColumnValue<string>(SeasonCodeEntityColumn); set => SetColumnValue(SeasonCodeEntityColumn, value); }
        public decimal OrderQuantity { get => GetColumnValue<decimal>(OrderQuantityEntityColumn); set => SetColumnValue(OrderQuantityEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long PurchaseOrderDetailId { get => GetColumnValue<long>(PurchaseOrderDetailIdEntityColumn); set => SetColumnValue(PurchaseOrderDetailIdEntityColumn, value); }
        public decimal QuantityReceived { get => GetColumnValue<decimal>(QuantityReceivedEntityColumn); set => SetColumnValue(QuantityReceivedEntityColumn, value); }
        public decimal UnitCost { get => GetColumnValue<decimal>(UnitCostEntityColumn); set => SetColumnValue(UnitCostEntityColumn, value); }
    }

    public sealed partial class viewPurchaseOrdersFullDetail : viewPurchaseOrdersFullDetailDataRow
    {
        public viewPurchaseOrdersFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
