/*
 * Wraps one purchase order line for printing. It is built either from a stored detail row or from
 * a full-detail view row that also carries SKU, description, sizes, color and notes. The cost
 * format is fixed at construction and applied whenever a printed cost is read.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One purchase order line for printing. The extended cost is the ordered quantity times the
    /// unit cost; costs print with the given cost format.
    /// </summary>
    public class PurchaseOrderDetailBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Kept readonly so every printed cost of this line uses the format given at construction.
        /// </summary>
        private readonly string _costStringFormatter;

        /// <summary>
        /// This constructor fills only the ids, quantities and unit cost; Sku, Description, sizes,
        /// color and notes stay null.
        /// </summary>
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
            Sku = detail.Sku;
            Description = detail.Description;
            Size1 = detail.Size1;
            Size2 = detail.Size2;
            Color = detail.Color;
            Notes1 = detail.Notes1;
            Notes2 = detail.Notes2;
        }

        public long Id { get; set; }
        public long ProductId { get; set; }
        public decimal OrderQuantity { get; set; }
        public decimal QuantityReceived { get; set; }
        public decimal UnitCost { get; set; }
        public string Sku { get; set; }
        public string Description { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string Notes1 { get; set; }
        public string Notes2 { get; set; }
        /// <summary>
        /// Recomputed on each read from the current values: 4 ordered at 2.50 gives 10.00. The
        /// received quantity plays no part.
        /// </summary>
        public decimal UnitCostExt => OrderQuantity * UnitCost;
        /// <summary>
        /// Both printed costs use the same format string; for example "0.00" turns 10 into "10.00".
        /// </summary>
        public string UnitCostPrint => UnitCost.ToString(_costStringFormatter);
        public string UnitCostExtPrint => UnitCostExt.ToString(_costStringFormatter);
        /// <summary>
        /// Ordered and received quantities as counted on the order (each line counts its units).
        /// </summary>
        public decimal TotalOrderQty_Pallet => OrderQuantity;
        public decimal QuantityReceived_Pallet => QuantityReceived;
        /// <summary>
        /// Null until SetPrinterLayout is called; neither constructor sets it.
        /// </summary>
        public PrinterLayout PrinterLayout { get; private set; }

        public void SetPrinterLayout(PrinterLayout printerLayout)
        {
            PrinterLayout = printerLayout;
        }
    }
}
