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
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long POId { get => GetColumnValue<long>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string PONumber { get => GetColumnValue<string>(PONumberEntityColumn); set => SetColumnValue(PONumberEntityColumn, value); }
        public DateTime POOrderDate { get => GetColumnValue<DateTime>(POOrderDateEntityColumn); set => SetColumnValue(POOrderDateEntityColumn, value); }
        public string ReferenceNumber { get => GetColumnValue<string>(ReferenceNumberEntityColumn); set => SetColumnValue(ReferenceNumberEntityColumn, value); }
        public string SeasonCode { get => GetColumnValue<string>(SeasonCodeEntityColumn); set => SetColumnValue(SeasonCodeEntityColumn, value); }
    }

    public sealed partial class viewPurchaseOrdersFullDetail : viewPurchaseOrdersFullDetailDataRow
    {
        public viewPurchaseOrdersFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
