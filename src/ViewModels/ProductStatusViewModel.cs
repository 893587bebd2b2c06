/*
 * Wraps a ProductStatus record as a bindable object with its id, a display name and six boolean
 * AllowOn flags. The constructor sets everything through the setters, which store the value, then
 * pass their property name to NotifyPropertyChanged. The object keeps no link to the record, so
 * changes made here do not reach it unless other code copies them back.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ProductStatusViewModel : BaseViewModel
    {
        private string _displayName;
        private long _id;
        private bool _allowOnNormPO;
        private bool _allowOnSales;
        private bool _allowOnSalesOrder;
        private bool _allowOnSalesPO;
        private bool _allowOnWorkOrder;
        private bool _allowOnTransfer;

        /// <summary>
        /// Names are not copied one to one. The record's Name becomes DisplayName, and
        /// AllowOnNormPo and AllowOnSalesPo become AllowOnNormPO and AllowOnSalesPO. Code that
        /// binds to this object must use the names here, not the record's. A null productStatus
        /// throws on the first read.
        /// </summary>
        public ProductStatusViewModel(ProductStatus productStatus)
        {
            Id = productStatus.Id;
            DisplayName = productStatus.Name;
            AllowOnNormPO = productStatus.AllowOnNormPo;
            AllowOnSales = productStatus.AllowOnSales;
            AllowOnSalesOrder = productStatus.AllowOnSalesOrder;
            AllowOnSalesPO = productStatus.AllowOnSalesPo;
            // AllowOnWorkOrder takes its value from the record's AllowOnServiceOrder. No
            // work-order field is read, so this flag follows whatever that column holds.
            AllowOnWorkOrder = productStatus.AllowOnServiceOrder;
            AllowOnTransfer = productStatus.AllowOnTransfer;
        }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                NotifyPropertyChanged("DisplayName");
            }
        }

        public bool AllowOnNormPO
        {
            get => _allowOnNormPO;
            set
            {
                _allowOnNormPO = value;
                NotifyPropertyChanged("AllowOnNormPO");
            }
        }

        public bool AllowOnSales
        {
            get => _allowOnSales;
            set
            {
                _allowOnSales = value;
                NotifyPropertyChanged("AllowOnSales");
            }
        }

        public bool AllowOnSalesOrder
        {
            get => _allowOnSalesOrder;
            set
            {
                _allowOnSalesOrder = value;
                NotifyPropertyChanged("AllowOnSalesOrder");
            }
        }

        public bool AllowOnSalesPO
        {
            get => _allowOnSalesPO;
            set
            {
                _allowOnSalesPO = value;
                NotifyPropertyChanged("AllowOnSalesPO");
            }
        }

        public bool AllowOnWorkOrder
        {
            get => _allowOnWorkOrder;
            set
            {
                _allowOnWorkOrder = value;
                NotifyPropertyChanged("AllowOnWorkOrder");
            }
        }

        public bool AllowOnTransfer
        {
            get => _allowOnTransfer;
            set
            {
                _allowOnTransfer = value;
                NotifyPropertyChanged("AllowOnTransfer");
            }
        }
    }
}
