/*
 * Carries one work order line for printing, with the SKU to print and the line total derived from
 * the stored fields.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class PrintableWorkOrderDetailViewModel : BaseViewModel
    {
        long _productId;
        string _sku;
        string _skuExtended;
        string _description;
        string _technician;
        decimal _price;
        decimal _cost;
        decimal _quantity;
        string _customer;
        string _notes;
        string _workOrderDetailStatus;
        bool _preferPrintSku = false;

        /// <summary>
        /// Quantity starts at 1, so a line with only a price set totals to that price.
        /// </summary>
        public PrintableWorkOrderDetailViewModel()
        {
            Quantity = 1;
        }

        public long ProductId { get => _productId; set { _productId = value; NotifyPropertyChanged("ProductId"); } }
        public string Sku { get => _sku; set { _sku = value; NotifyPropertyChanged("Sku"); } }
        public string SkuExtended { get => _skuExtended; set { _skuExtended = value; NotifyPropertyChanged("SkuExtended"); } }
        public string Description { get => _description; set { _description = value; NotifyPropertyChanged("Description"); } }
        public string Technician { get => _technician; set { _technician = value; NotifyPropertyChanged("Technician"); } }
        public decimal Price { get => _price; set { _price = value; NotifyPropertyChanged("Price"); } }
        public decimal Cost { get => _cost; set { _cost = value; NotifyPropertyChanged("Cost"); } }
        public decimal Quantity { get => _quantity; set { _quantity = value; NotifyPropertyChanged("Quantity"); } }
        public bool PreferPrintSku { get => _preferPrintSku; set { _preferPrintSku = value; NotifyPropertyChanged("PreferPrintSku"); } }
        public string Customer { get => _customer; set { _customer = value; NotifyPropertyChanged("Customer"); } }
        public string Notes { get => _notes; set { _notes = value; NotifyPropertyChanged("Notes"); } }
        public string WorkOrderDetailStatus { get => _workOrderDetailStatus; set { _workOrderDetailStatus = value; NotifyPropertyChanged("WorkOrderDetailStatus"); } }

        /// <summary>
        /// PreferPrintSku defaults to false, so SkuExtended is printed unless the flag is turned
        /// on.
        /// </summary>
        public string SkuPrint { get => PreferPrintSku ? Sku : SkuExtended; }
        /// <summary>
        /// Price 12.50 at quantity 3 gives 37.50. Neither this nor SkuPrint raises a notification
        /// when its inputs change.
        /// </summary>
        public decimal PriceExt { get => Price * Quantity; }

        
    }
}
