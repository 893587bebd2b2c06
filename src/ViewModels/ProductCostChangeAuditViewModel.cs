/*
 * Holds one viewProductCostChangeAudit row for display or binding. The constructor reads fourteen
 * columns, among them the previous and new average cost, the new product vendor cost, the
 * receiving number and the user name. It sets them through properties whose setters store the
 * value, then pass their own names to NotifyPropertyChanged. Nothing is computed here, and the
 * object does not see later changes to the row.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class ProductCostChangeAuditViewModel : BaseViewModel
    {
        /// <summary>
        /// Id and ProductId are separate values: Id comes from the audit row's own Id and ProductId
        /// from its ProductId column. No code here relates the two.
        /// </summary>
        private long _id;
        private string _adjustmentSource;
        private long _companyCode;
        private DateTime _createDate;
        private string _description;
        private string _name;
        private decimal _newAverageCost;
        private decimal _newProductVendorCost;
        private decimal _previousAverageCost;
        private long _productId;
        private string _receivingNum;
        private string _sku;
        private string _skuExtended;
        private string _username;

        /// <summary>
        /// The order of these assignments does not change the result, because no setter reads
        /// another property. Each assignment issues its own notification, fourteen in all. A null
        /// item throws at the first line.
        /// </summary>
        public ProductCostChangeAuditViewModel(viewProductCostChangeAudit item)
        {
            Id = item.Id;
            AdjustmentSource = item.AdjustmentSource;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            Description = item.Description;
            Name = item.Name;
            // The three costs are kept as separate decimals and no difference between them is
            // computed here. A consumer that wants the change, say 12.50 new against 12.00
            // previous, must subtract them itself.
            NewAverageCost = item.NewAverageCost;
            NewProductVendorCost = item.NewProductVendorCost;
            PreviousAverageCost = item.PreviousAverageCost;
            ProductId = item.ProductId;
            ReceivingNum = item.ReceivingNum;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            UserName = item.UserName;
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

        public string AdjustmentSource
        {
            get { return _adjustmentSource; }
            set
            {
                _adjustmentSource = value;
                NotifyPropertyChanged("AdjustmentSource");
            }
        }

        public long CompanyCode
        {
            get { return _companyCode; }
            set
            {
                _companyCode = value;
                NotifyPropertyChanged("CompanyCode");
            }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public decimal NewAverageCost
        {
            get { return _newAverageCost; }
            set
            {
                _newAverageCost = value;
                NotifyPropertyChanged("NewAverageCost");
            }
        }

        public decimal NewProductVendorCost
        {
            get { return _newProductVendorCost; }
            set
            {
                _newProductVendorCost = value;
                NotifyPropertyChanged("NewProductVendorCost");
            }
        }

        public decimal PreviousAverageCost
        {
            get { return _previousAverageCost; }
            set
            {
                _previousAverageCost = value;
                NotifyPropertyChanged("PreviousAverageCost");
            }
        }

        public long ProductId
        {
            get { return _productId; }
            set
            {
                _productId = value;
                NotifyPropertyChanged("ProductId");
            }
        }

        public string ReceivingNum
        {
            get { return _receivingNum; }
            set
            {
                _receivingNum = value;
                NotifyPropertyChanged("ReceivingNum");
            }
        }

        public string Sku
        {
            get { return _sku; }
            set
            {
                _sku = value;
                NotifyPropertyChanged("Sku");
            }
        }

        public string SkuExtended
        {
            get { return _skuExtended; }
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
        }

        /// <summary>
        /// The backing field is _username, but the property and the notified name are UserName.
        /// Listeners receive only the name in the string literal.
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set
            {
                _username = value;
                NotifyPropertyChanged("UserName");
            }
        }
    }
}
