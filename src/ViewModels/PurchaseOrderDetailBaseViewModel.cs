using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One purchase order line for printing. The extended cost is the ordered quantity times the
    /// unit cost; costs print with the given cost format.
    /// </summary>
    public class PurchaseOrderDetailBaseViewModel : BaseViewModel
    {
        private readonly string _costStringFormatter;

        public PurchaseOrderDetailBaseViewModel(PurchaseOrderDetail detail, string costStringFormatter)
        {
            _costStringFormatter = costStringFormatter;
            Id = detail.Id;
            ProductId = detail.ProductId;
            OrderQuantity = detail.OrderQuantity;
            QuantityReceived = detail.QuantityReceived;
            UnitCost = detail.UnitCost;
        }

        public PurchaseOrderDetailBaseViewModel(viewPurchaseOrdersFullDetail detail, string costStringFormatter)
        {
            _costStringFormatter = costStringFormatter;
            Id = detail.PurchaseOrderDetailId;
            ProductId = detail.ProductId;
            OrderQuantity = detail.OrderQuantity;
            QuantityReceived = detail.QuantityReceived;
            UnitCost = detail.UnitCost;
        }

        public long Id { get; set; }
        public long ProductId { get; set; }
        public decimal OrderQuantity { get; set; }
        public decimal QuantityReceived { get; set; }
        public decimal UnitCost { get; set; }
        public decimal UnitCostExt => OrderQuantity * UnitCost;
        public string UnitCostPrint => UnitCost.ToString(_costStringFormatter);
        public string UnitCostExtPrint => UnitCostExt.ToString(_costStringFormatter);
        /// <summary>
        /// Ordered and received quantities as counted on the order (each line counts its units).
        /// </summary>
        public decimal TotalOrderQty_Pallet => OrderQuantity;
        public decimal QuantityReceived_Pallet => QuantityReceived;
        public PrinterLayout PrinterLayout { get; private set; }

        public void SetPrinterLayout(PrinterLayout printerLayout)
        {
            PrinterLayout = printerLayout;
        }
    }
}
