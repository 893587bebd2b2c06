/*
 * Describes one receipt detail line as an Entity. The abstract row class defines a static
 * EntityColumn for each column, owned by the sealed viewPrintReceiptDetail, plus a matching
 * property that reads and writes through GetColumnValue and SetColumnValue. TransactionId is the
 * column viewPrintReceipt filters on to collect a receipt's lines, so a line belongs to the
 * receipt whose Id equals its TransactionId.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPrintReceiptDetailDataRow : Entity
    {
        /// <summary>
        /// Protected; rows are constructed through the sealed subclass, which passes the builder on
        /// unchanged.
        /// </summary>
        protected viewPrintReceiptDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Shared static descriptors, one per column. Only Id's descriptor passes the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "Id", typeof(long), true);
        /// <summary>
        /// IsFlashItem, IsSpecialOrder and PickedUp are non-nullable bools, so their property types
        /// cannot express an unknown state.
        /// </summary>
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "IsFlashItem", typeof(bool));
        /// <summary>
        /// Quantity and UOMQty are both decimal, so fractional amounts such as 2.5 are kept. The
        /// class does not relate one to the other.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "Quantity", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "UOMQty", typeof(decimal));
        public static readonly EntityColumn FlashBarcodeEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "FlashBarcode", typeof(string));
        public static readonly EntityColumn IsSpecialOrderEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "IsSpecialOrder", typeof(bool));
        /// <summary>
        /// LineItemCustomerCode is a plain long while LineItemCustomer is a string. The two are
        /// stored separately and not cross-checked.
        /// </summary>
        public static readonly EntityColumn LineItemCustomerCodeEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "LineItemCustomerCode", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "Notes", typeof(string));
        public static readonly EntityColumn PickedUpEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "PickedUp", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "ProductId", typeof(long));
        public static readonly EntityColumn SerialNumberEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SerialNumber", typeof(string));
        /// <summary>
        /// TotalLineItemPrice and UnitPrice are stored decimals, and nothing here derives the total
        /// from UnitPrice and Quantity. A line with Quantity 2 and UnitPrice 5 returns whatever
        /// total the row holds, not necessarily 10.
        /// </summary>
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "TotalLineItemPrice", typeof(decimal));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "WorkOrderNum", typeof(string));
        /// <summary>
        /// viewPrintReceipt.viewPrintReceiptDetails matches this column with EQ against a receipt's
        /// Id, so its name and long type must stay in step with that query.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "TransactionId", typeof(long));
        /// <summary>
        /// Sku and SkuExtended are separate string columns; neither is built from the other here.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "Description", typeof(string));
        public static readonly EntityColumn ReturnReasonEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "ReturnReason", typeof(string));
        public static readonly EntityColumn DeliveryInfoEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "DeliveryInfo", typeof(string));
        public static readonly EntityColumn DiscountInfoEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "DiscountInfo", typeof(string));
        public static readonly EntityColumn LineItemCustomerEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "LineItemCustomer", typeof(string));
        /// <summary>
        /// WO_Notes and the SI_ columns keep their names as stored; each is an independent string
        /// column.
        /// </summary>
        public static readonly EntityColumn WO_NotesEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "WO_Notes", typeof(string));
        public static readonly EntityColumn SI_IDNumberEntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SI_IDNumber", typeof(string));
        public static readonly EntityColumn SI_Desc1EntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SI_Desc1", typeof(string));
        public static readonly EntityColumn SI_Desc2EntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SI_Desc2", typeof(string));
        public static readonly EntityColumn SI_Desc3EntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SI_Desc3", typeof(string));
        public static readonly EntityColumn SI_Desc4EntityColumn = new EntityColumn(typeof(viewPrintReceiptDetail), "SI_Desc4", typeof(string));
        /// <summary>
        /// Each getter passes the descriptor's declared type as GetColumnValue's type argument, and
        /// each setter passes the same descriptor to SetColumnValue.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool IsFlashItem { get => GetColumnValue<bool>(IsFlashItemEntityColumn); set => SetColumnValue(IsFlashItemEntityColumn, value); }
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal UOMQty { get => GetColumnValue<decimal>(UOMQtyEntityColumn); set => SetColumnValue(UOMQtyEntityColumn, value); }
        public string FlashBarcode { get => GetColumnValue<string>(FlashBarcodeEntityColumn); set => SetColumnValue(FlashBarcodeEntityColumn, value); }
        public bool IsSpecialOrder { get => GetColumnValue<bool>(IsSpecialOrderEntityColumn); set => SetColumnValue(IsSpecialOrderEntityColumn, value); }
        public long LineItemCustomerCode { get => GetColumnValue<long>(LineItemCustomerCodeEntityColumn); set => SetColumnValue(LineItemCustomerCodeEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public bool PickedUp { get => GetColumnValue<bool>(PickedUpEntityColumn); set => SetColumnValue(PickedUpEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string SerialNumber { get => GetColumnValue<string>(SerialNumberEntityColumn); set => SetColumnValue(SerialNumberEntityColumn, value); }
        public decimal TotalLineItemPrice { get => GetColumnValue<decimal>(TotalLineItemPriceEntityColumn); set => SetColumnValue(TotalLineItemPriceEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public string WorkOrderNum { get => GetColumnValue<string>(WorkOrderNumEntityColumn); set => SetColumnValue(WorkOrderNumEntityColumn, value); }
        /// <summary>
        /// The receipt's detail list matches on this value alone. For example, a line with
        /// TransactionId 42 appears only under the receipt whose Id is 42.
        /// </summary>
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string ReturnReason { get => GetColumnValue<string>(ReturnReasonEntityColumn); set => SetColumnValue(ReturnReasonEntityColumn, value); }
        public string DeliveryInfo { get => GetColumnValue<string>(DeliveryInfoEntityColumn); set => SetColumnValue(DeliveryInfoEntityColumn, value); }
        public string DiscountInfo { get => GetColumnValue<string>(DiscountInfoEntityColumn); set => SetColumnValue(DiscountInfoEntityColumn, value); }
        public string LineItemCustomer { get => GetColumnValue<string>(LineItemCustomerEntityColumn); set => SetColumnValue(LineItemCustomerEntityColumn, value); }
        public string WO_Notes { get => GetColumnValue<string>(WO_NotesEntityColumn); set => SetColumnValue(WO_NotesEntityColumn, value); }
        public string SI_IDNumber { get => GetColumnValue<string>(SI_IDNumberEntityColumn); set => SetColumnValue(SI_IDNumberEntityColumn, value); }
        public string SI_Desc1 { get => GetColumnValue<string>(SI_Desc1EntityColumn); set => SetColumnValue(SI_Desc1EntityColumn, value); }
        public string SI_Desc2 { get => GetColumnValue<string>(SI_Desc2EntityColumn); set => SetColumnValue(SI_Desc2EntityColumn, value); }
        public string SI_Desc3 { get => GetColumnValue<string>(SI_Desc3EntityColumn); set => SetColumnValue(SI_Desc3EntityColumn, value); }
        public string SI_Desc4 { get => GetColumnValue<string>(SI_Desc4EntityColumn); set => SetColumnValue(SI_Desc4EntityColumn, value); }
    }

    public sealed partial class viewPrintReceiptDetail : viewPrintReceiptDetailDataRow
    {
        /// <summary>
        /// Public constructor through which detail rows are instantiated; it adds no members beyond
        /// the row class.
        /// </summary>
        public viewPrintReceiptDetail(DataRowBuilder builder) : base(builder) { }
    }
}
