/*
 * Wraps one shipment record of a transaction in an object whose property setters each store a
 * value and then call NotifyPropertyChanged with that property's name. Two constructors copy a
 * single shipment, one from the TransactionShippingDetail entity and one from a
 * viewTransactionShippingDetail row. The other two merge a list of shipments: they take the
 * addresses, delivery type, tracking, carrier and timestamp from the first element and sum cost,
 * shipping charge and item count over all elements. ItemCount is worked out once, at construction,
 * and no other member recomputes it. Only the entity constructor builds child
 * TransactionDetailViewModel objects, and only when loadDetails is true.
 */
using RT2_5.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace EntityServices.ViewModels
{
    public class TransactionShippingDetailViewModel : BaseViewModel
    {
        #region Private Fields
        private long _id;
        private string _billToAddress1;
        private string _billToAddress2;
        private string _billToCity;
        private string _billToName;
        private string _billToState;
        private string _billToZip;
        private long _companyCode;
        private System.DateTime _createDate;
        private long _createdBy;
        private string _deliveryType;
        private string _notes;
        private decimal _shippingCharge;
        private string _shipStationCarrier;
        private string _shipStationRefId;
        /// <summary>
        /// Backs the ShipStationTrackingNum property. The field name differs from the property
        /// name, so trace uses through the property.
        /// </summary>
        private string _shipStationTracingNum;
        private string _shipStationUrl;
        private string _shipToAddress1;
        /// <summary>
        /// Backs the ShipToAddress2 property.
        /// </summary>
        private string _shipAddress2;
        private string _shipToCity;
        private string _shipToName;
        private string _shipToState;
        private string _shipToZip;
        private System.DateTime _timeStamp;
        private decimal _totalItemCost;
        private decimal _totalItemWeight;
        private string _trackingNumber;
        private long _transactionId;
        /// <summary>
        /// Null after either list constructor. After either single-shipment constructor it holds a
        /// collection, which may be empty.
        /// </summary>
        private ObservableCollection<TransactionDetailViewModel> _transactionDetails;
        /// <summary>
        /// Decimal, so it can hold sums of child Quantity values as well as the nullable
        /// ShippedItemCount values converted from view rows.
        /// </summary>
        private decimal _itemCount;
        #endregion


        /// <summary>
        /// Create a New Transaction Shipping Detail View Model
        /// </summary>
        public TransactionShippingDetailViewModel(TransactionShippingDetail item, PrinterLayout printerLayout, bool loadDetails = false)
        {
            // Each assignment goes through a property setter, so every copied field raises its own
            // change notification during construction.
            Id = item.Id;
            BillToAddress1 = item.BillToAddress1;
            BillToAddress2 = item.BillToAddress2;
            BillToCity = item.BillToCity;
            BillToName = item.BillToName;
            BillToState = item.BillToState;
            BillToZip = item.BillToZip;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            CreatedBy = item.CreatedBy;
            DeliveryType = item.DeliveryType;
            Notes = item.Notes;
            ShippingCharge = item.ShippingCharge;
            ShipStationCarrier = item.ShipStationCarrier;
            ShipStationRefId = item.ShipStationRefId;
            ShipStationTrackingNum = item.ShipStationTrackingNum;
            ShipStationUrl = item.ShipStationUrl;
            ShipToAddress1 = item.ShipToAddress1;
            ShipToAddress2 = item.ShipToAddress2;
            ShipToCity = item.ShipToCity;
            ShipToName = item.ShipToName;
            ShipToState = item.ShipToState;
            ShipToZip = item.ShipToZip;
            TimeStamp = item.TimeStamp;
            TotalItemCost = item.TotalItemCost;
            TotalItemWeight = item.TotalItemWeight;
            TrackingNumber = item.TrackingNumber;
            TransactionId = item.TransactionId;
            // Created before the loop, so the ItemCount calculation below always sums a non-null
            // collection. With loadDetails false it stays empty.
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();

            if (loadDetails == true)
            {
                // Child rows are read from item.TransactionDetails only when loadDetails is true,
                // so that navigation property is touched only on request.
                foreach (TransactionDetail detail in item.TransactionDetails)
                {
                    // loadDetails, which is always true at this point, and printerLayout are
                    // passed on to each child. This class uses printerLayout nowhere else.
                    TransactionDetails.Add(new TransactionDetailViewModel(detail, loadDetails, printerLayout, false));
                }
            }

            // ItemCount is the sum of the children's Quantity values. For example, children with
            // quantities 2 and 3 give 5. With loadDetails false the collection is empty, so the
            // result is 0 even if the entity has details.
            ItemCount = TransactionDetails?.Sum(o => o.Quantity) ?? 0M;
        }

        /// <summary>
        /// Create a New Transaction Shipping Detail View Model
        /// </summary>
        public TransactionShippingDetailViewModel(viewTransactionShippingDetail item)
        {
            // Copies the same fields as the entity constructor. The view row supplies its item
            // count directly instead of through child detail lines.
            Id = item.Id;
            BillToAddress1 = item.BillToAddress1;
            BillToAddress2 = item.BillToAddress2;
            BillToCity = item.BillToCity;
            BillToName = item.BillToName;
            BillToState = item.BillToState;
            BillToZip = item.BillToZip;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            CreatedBy = item.CreatedBy;
            DeliveryType = item.DeliveryType;
            Notes = item.Notes;
            ShippingCharge = item.ShippingCharge;
            ShipStationCarrier = item.ShipStationCarrier;
            ShipStationRefId = item.ShipStationRefId;
            ShipStationTrackingNum = item.ShipStationTrackingNum;
            ShipStationUrl = item.ShipStationUrl;
            ShipToAddress1 = item.ShipToAddress1;
            ShipToAddress2 = item.ShipToAddress2;
            ShipToCity = item.ShipToCity;
            ShipToName = item.ShipToName;
            ShipToState = item.ShipToState;
            ShipToZip = item.ShipToZip;
            TimeStamp = item.TimeStamp;
            TotalItemCost = item.TotalItemCost;
            TotalItemWeight = item.TotalItemWeight;
            TrackingNumber = item.TrackingNumber;
            TransactionId = item.TransactionId;
            // ShippedItemCount is nullable, so a view row without a shipped count gives 0.
            ItemCount = (decimal)(item.ShippedItemCount ?? 0);
            // Always empty here: detail lines come only from the entity constructor with
            // loadDetails true.
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();
        }


        /// <summary>
        /// Create a New Transaction Shipping Detail View Model
        /// </summary>
        public TransactionShippingDetailViewModel(List<TransactionShippingDetailViewModel> values)
        {
            // values must be non-null and hold at least one element. FirstOrDefault throws on a
            // null list, and an empty list yields null, which the next line dereferences.
            var FirstRecord = values.FirstOrDefault();
            // Descriptive fields come from the first element only. Differing addresses or carriers
            // in later elements are ignored.
            BillToAddress1 = FirstRecord.BillToAddress1;
            BillToAddress2 = FirstRecord.BillToAddress2;
            BillToCity = FirstRecord.BillToCity;
            BillToName = FirstRecord.BillToName;
            BillToState = FirstRecord.BillToState;
            BillToZip = FirstRecord.BillToZip;
            // Fields never assigned in this constructor keep their defaults: Id, TransactionId,
            // CompanyCode, CreatedBy and TotalItemWeight stay 0, Notes stays null,
            // and CreateDate stays DateTime.MinValue. TransactionDetails also stays null here,
            // unlike the single-shipment constructors.
            DeliveryType = FirstRecord.DeliveryType;
            TrackingNumber = FirstRecord.TrackingNumber;
            // Money totals are summed over every element. For example, TotalItemCost values of 10
            // and 15 with ShippingCharge values of 4 and 6 give 25 and 10.
            TotalItemCost = values.Sum(o => o.TotalItemCost);
            ShippingCharge = values.Sum(o => o.ShippingCharge);
            ShipStationCarrier = FirstRecord.ShipStationCarrier;
            ShipStationRefId = FirstRecord.ShipStationRefId;
            ShipStationUrl = FirstRecord.ShipStationUrl;
            ShipStationTrackingNum = FirstRecord.ShipStationTrackingNum;
            ShipToName = FirstRecord.ShipToName;
            ShipToAddress1 = FirstRecord.ShipToAddress1;
            ShipToAddress2 = FirstRecord.ShipToAddress2;
            ShipToCity = FirstRecord.ShipToCity;
            ShipToState = FirstRecord.ShipToState;
            ShipToZip = FirstRecord.ShipToZip;
            TimeStamp = FirstRecord.TimeStamp;
            // Adds each element's ItemCount, which that element's own constructor already derived.
            // For example, 2 and 3 give 5.
            ItemCount = values != null ? values.Sum(o => o.ItemCount) : 0M;
        }

        /// <summary>
        /// Merges view rows the same way as the view-model list constructor. Id, TransactionId,
        /// CompanyCode, CreatedBy, TotalItemWeight, Notes, CreateDate and TransactionDetails are
        /// never assigned, so they keep their defaults and TransactionDetails is null.
        /// </summary>
        public TransactionShippingDetailViewModel(List<viewTransactionShippingDetail> values)
        {
            // Same precondition as the other list constructor: the list must be non-null and
            // non-empty before the first row is dereferenced.
            var FirstRecord = values.FirstOrDefault();
            BillToAddress1 = FirstRecord.BillToAddress1;
            BillToAddress2 = FirstRecord.BillToAddress2;
            BillToCity = FirstRecord.BillToCity;
            BillToName = FirstRecord.BillToName;
            BillToState = FirstRecord.BillToState;
            BillToZip = FirstRecord.BillToZip;
            DeliveryType = FirstRecord.DeliveryType;
            TrackingNumber = FirstRecord.TrackingNumber;
            // TotalItemCost and ShippingCharge are summed across all rows, while the remaining
            // descriptive fields come from the first row.
            TotalItemCost = values.Sum(o => o.TotalItemCost);
            ShippingCharge = values.Sum(o => o.ShippingCharge);
            ShipStationCarrier = FirstRecord.ShipStationCarrier;
            ShipStationRefId = FirstRecord.ShipStationRefId;
            ShipStationUrl = FirstRecord.ShipStationUrl;
            ShipStationTrackingNum = FirstRecord.ShipStationTrackingNum;
            ShipToName = FirstRecord.ShipToName;
            ShipToAddress1 = FirstRecord.ShipToAddress1;
            ShipToAddress2 = FirstRecord.ShipToAddress2;
            ShipToCity = FirstRecord.ShipToCity;
            ShipToState = FirstRecord.ShipToState;
            ShipToZip = FirstRecord.ShipToZip;
            TimeStamp = FirstRecord.TimeStamp;
            // Sum over the nullable ShippedItemCount skips null entries. Counts of 2, null and 3
            // give 5, and rows that are all null give 0.
            ItemCount = values?.Sum(o => o.ShippedItemCount) ?? 0;
        }


        #region | Properties |
        /// <summary>
        /// Every setter stores the value first and then notifies, without comparing against the old
        /// value, so assigning an unchanged value still raises a notification.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string BillToAddress1
        {
            get { return _billToAddress1; }
            set
            {
                _billToAddress1 = value;
                NotifyPropertyChanged("BillToAddress1");
            }
        }

        public string BillToAddress2
        {
            get { return _billToAddress2; }
            set
            {
                _billToAddress2 = value;
                NotifyPropertyChanged("BillToAddress2");
            }
        }

        public string BillToCity
        {
            get { return _billToCity; }
            set
            {
                _billToCity = value;
                NotifyPropertyChanged("BillToCity");
            }
        }

        public string BillToName
        {
            get { return _billToName; }
            set
            {
                _billToName = value;
                NotifyPropertyChanged("BillToName");
            }
        }

        public string BillToState
        {
            get { return _billToState; }
            set
            {
                _billToState = value;
                NotifyPropertyChanged("BillToState");
            }
        }

        public string BillToZip
        {
            get { return _billToZip; }
            set
            {
                _billToZip = value;
                NotifyPropertyChanged("BillToZip");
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

        public System.DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        public long CreatedBy
        {
            get { return _createdBy; }
            set
            {
                _createdBy = value;
                NotifyPropertyChanged("CreatedBy");
            }
        }

        public string DeliveryType
        {
            get { return _deliveryType; }
            set
            {
                _deliveryType = value;
                NotifyPropertyChanged("DeliveryType");
            }
        }

        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                NotifyPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Copied per shipment by the single constructors and summed over all elements by the list
        /// constructors.
        /// </summary>
        public decimal ShippingCharge
        {
            get { return _shippingCharge; }
            set
            {
                _shippingCharge = value;
                NotifyPropertyChanged("ShippingCharge");
            }
        }

        public string ShipStationCarrier
        {
            get => _shipStationCarrier;
            set
            {
                _shipStationCarrier = value;
                NotifyPropertyChanged("ShipStationCarrier");
            }
        }

        public string ShipStationRefId
        {
            get { return _shipStationRefId; }
            set
            {
                _shipStationRefId = value;
                NotifyPropertyChanged("ShipStationRefId");
            }
        }

        /// <summary>
        /// Notifies under the property name ShipStationTrackingNum, which differs from its backing
        /// field _shipStationTracingNum.
        /// </summary>
        public string ShipStationTrackingNum
        {
            get { return _shipStationTracingNum; }
            set
            {
                _shipStationTracingNum = value;
                NotifyPropertyChanged("ShipStationTrackingNum");
            }
        }

        public string ShipStationUrl
        {
            get { return _shipStationUrl; }
            set
            {
                _shipStationUrl = value;
                NotifyPropertyChanged("ShipStationUrl");
            }
        }

        public string ShipToAddress1
        {
            get { return _shipToAddress1; }
            set
            {
                _shipToAddress1 = value;
                NotifyPropertyChanged("ShipToAddress1");
            }
        }

        /// <summary>
        /// Reads and writes _shipAddress2, whose name leaves out the To used by the other ship-to
        /// fields.
        /// </summary>
        public string ShipToAddress2
        {
            get { return _shipAddress2; }
            set
            {
                _shipAddress2 = value;
                NotifyPropertyChanged("ShipToAddress2");
            }
        }

        public string ShipToCity
        {
            get { return _shipToCity; }
            set
            {
                _shipToCity = value;
                NotifyPropertyChanged("ShipToCity");
            }
        }

        public string ShipToName
        {
            get { return _shipToName; }
            set
            {
                _shipToName = value;
                NotifyPropertyChanged("ShipToName");
            }
        }

        public string ShipToState
        {
            get { return _shipToState; }
            set
            {
                _shipToState = value;
                NotifyPropertyChanged("ShipToState");
            }
        }

        public string ShipToZip
        {
            get { return _shipToZip; }
            set
            {
                _shipToZip = value;
                NotifyPropertyChanged("ShipToZip");
            }
        }

        /// <summary>
        /// In a merged instance this is the first element's timestamp, not the latest or earliest
        /// of the list.
        /// </summary>
        public System.DateTime TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                _timeStamp = value;
                NotifyPropertyChanged("TimeStamp");
            }
        }

        /// <summary>
        /// Copied as-is for a single shipment and summed across elements when merging.
        /// </summary>
        public decimal TotalItemCost
        {
            get { return _totalItemCost; }
            set
            {
                _totalItemCost = value;
                NotifyPropertyChanged("TotalItemCost");
            }
        }

        /// <summary>
        /// Unlike TotalItemCost, the list constructors do not sum this field, so a merged instance
        /// reports 0.
        /// </summary>
        public decimal TotalItemWeight
        {
            get { return _totalItemWeight; }
            set
            {
                _totalItemWeight = value;
                NotifyPropertyChanged("TotalItemWeight");
            }
        }

        public string TrackingNumber
        {
            get { return _trackingNumber; }
            set
            {
                _trackingNumber = value;
                NotifyPropertyChanged("TrackingNumber");
            }
        }

        public long TransactionId
        {
            get { return _transactionId; }
            set
            {
                _transactionId = value;
                NotifyPropertyChanged("TransactionId");
            }
        }


        /// <summary>
        /// Assigning ItemCount directly replaces the value derived at construction. Later changes
        /// to TransactionDetails do not update it.
        /// </summary>
        public decimal ItemCount
        {
            get => _itemCount;
            set
            {
                _itemCount = value;
                NotifyPropertyChanged("ItemCount");
            }
        }

        
        /// <summary>
        /// Assigning a new collection raises the TransactionDetails notification. Adding or
        /// removing items goes through the collection itself and does not call this setter.
        /// </summary>
        public ObservableCollection<TransactionDetailViewModel> TransactionDetails
        {
            get => _transactionDetails;
            set
            {
                _transactionDetails = value;
                NotifyPropertyChanged("TransactionDetails");
            }
        }

        #endregion
    }
}
