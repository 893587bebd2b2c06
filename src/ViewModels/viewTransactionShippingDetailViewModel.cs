/*
 * Copies one shipping-detail record of a transaction (bill-to and ship-to addresses, carrier
 * tracking data, charges, taxes, item totals and audit fields) into settable properties that raise
 * a change notification whenever they are assigned. The constructor reads each of the 34 values
 * from the passed viewTransactionShippingDetail and assigns it through the public property rather
 * than the backing field, so each assignment also calls NotifyPropertyChanged from BaseViewModel.
 * The object keeps no reference to the source record. Changing a property alters only this copy,
 * and later changes to the record are not reflected here.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// ViewModel wrapper for the viewTransactionShippingDetail DataRow,
    /// In this case wrappers are used because they allow us to thread the properties properly
    /// allowing us to make calls from thread to thread efficiently
    /// </summary>
    public class viewTransactionShippingDetailViewModel : BaseViewModel
    {

        #region "Local Variables"
        /// <summary>
        /// Backing fields, one per public property. The getters read them and the setters write
        /// them directly, so code in this class that assigns a field instead of the property skips
        /// the change notification.
        /// </summary>
        private long _id;
        private string _billToAddress1;
        private string _billToAddress2;
        private string _billToCity;
        private string _billToName;
        private string _billToState;
        private string _billToZip;
        private long _companyCode;
        private DateTime _createDate;
        private long _createdBy;
        private string _createdByUsername;
        private string _deliveryType;
        private string _notes;
        /// <summary>
        /// Decimal, like the other money and total fields, so base-ten amounts such as 12.35 are
        /// held exactly without binary rounding.
        /// </summary>
        private decimal _shippingCharge;
        /// <summary>
        /// The only nullable id in this class. A record with no shipping method keeps null here
        /// instead of turning into 0.
        /// </summary>
        private Nullable<long> _shippingMethodId;
        private string _shipStationCarrier;
        private string _shipStationRefId;
        private string _shipStationTrackingNum;
        private string _shipStationUrl;
        private string _shipToAddress1;
        private string _shipToAddress2;
        private string _shipToCity;
        private string _shipToName;
        private string _shipToState;
        private string _shipToZip;
        private string _storeName;
        private decimal _taxes;
        private DateTime _timeStamp;
        private decimal _totalItemCost;
        private decimal _totalItemWeight;
        private string _trackingNumber;
        private long _transactionId;
        private string _transactionNumber;
        private string _workstationName;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public viewTransactionShippingDetailViewModel(viewTransactionShippingDetail item)
            : base()
        {
            // A null item throws NullReferenceException on this first read, before any property
            // has been set. Otherwise values are copied one by one in this order, and each
            // assignment runs its setter and raises one notification.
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
            CreatedByUsername = item.CreatedByUsername;
            DeliveryType = item.DeliveryType;
            // Strings are copied as they come, including null or empty values. No trimming, length
            // check or validation happens on any of these text fields.
            Notes = item.Notes;
            ShippingCharge = item.ShippingCharge;
            // Copied as the nullable value it is, so null stays null and is not replaced by a
            // default.
            ShippingMethodId = item.ShippingMethodId;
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
            StoreName = item.StoreName;
            Taxes = item.Taxes;
            // The DateTime is copied unchanged, including its Kind, so no time zone conversion
            // happens at this step.
            TimeStamp = item.TimeStamp;
            TotalItemCost = item.TotalItemCost;
            TotalItemWeight = item.TotalItemWeight;
            TrackingNumber = item.TrackingNumber;
            TransactionId = item.TransactionId;
            TransactionNumber = item.TransactionNumber;
            // Last copied value. No quantity or derived field is computed here; every property
            // mirrors one column of the source record.
            WorkstationName = item.WorkstationName;

        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Every property in this region has the same shape. The getter returns its backing field,
        /// and the setter stores the value and then calls NotifyPropertyChanged with the property's
        /// own name as a string literal. The literal is not tied to the name by the compiler, so
        /// renaming a property means changing its string too.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                // The setter does not compare the new value with the old one, so assigning an
                // equal value still raises a notification.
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
        public DateTime CreateDate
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
        public string CreatedByUsername
        {
            get { return _createdByUsername; }
            set
            {
                _createdByUsername = value;
                NotifyPropertyChanged("CreatedByUsername");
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
        /// No rounding or sign check is made, so a negative or many-decimal amount is stored
        /// exactly as assigned.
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
        /// <summary>
        /// Accepts null like any other value and notifies for it the same way.
        /// </summary>
        public Nullable<long> ShippingMethodId
        {
            get { return _shippingMethodId; }
            set
            {
                _shippingMethodId = value;
                NotifyPropertyChanged("ShippingMethodId");
            }
        }
        public string ShipStationCarrier
        {
            get { return _shipStationCarrier; }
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
        /// Held separately from TrackingNumber. The two are independent columns, and neither setter
        /// touches the other.
        /// </summary>
        public string ShipStationTrackingNum
        {
            get { return _shipStationTrackingNum; }
            set
            {
                _shipStationTrackingNum = value;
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
        public string ShipToAddress2
        {
            get { return _shipToAddress2; }
            set
            {
                _shipToAddress2 = value;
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
        public string StoreName
        {
            get { return _storeName; }
            set
            {
                _storeName = value;
                NotifyPropertyChanged("StoreName");
            }
        }
        /// <summary>
        /// Stored as assigned. This class does not add Taxes, ShippingCharge and TotalItemCost
        /// together anywhere, so any total must be computed by the caller.
        /// </summary>
        public decimal Taxes
        {
            get { return _taxes; }
            set
            {
                _taxes = value;
                NotifyPropertyChanged("Taxes");
            }
        }
        /// <summary>
        /// Kept apart from CreateDate. Both are plain DateTime values copied from the record, and
        /// neither is set to the current time by this class.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                _timeStamp = value;
                NotifyPropertyChanged("TimeStamp");
            }
        }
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
        /// A decimal with no unit attached, so the value is whatever unit the source record uses
        /// and is not converted here.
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
        /// <summary>
        /// The numeric transaction id. TransactionNumber below is a separate string column, and the
        /// two are not checked against each other.
        /// </summary>
        public long TransactionId
        {
            get { return _transactionId; }
            set
            {
                _transactionId = value;
                NotifyPropertyChanged("TransactionId");
            }
        }
        public string TransactionNumber
        {
            get { return _transactionNumber; }
            set
            {
                _transactionNumber = value;
                NotifyPropertyChanged("TransactionNumber");
            }
        }
        /// <summary>
        /// Like the other strings, it may hold null if the record does; a setter call with null
        /// still notifies.
        /// </summary>
        public string WorkstationName
        {
            get { return _workstationName; }
            set
            {
                _workstationName = value;
                NotifyPropertyChanged("WorkstationName");
            }
        }
        #endregion

    }
}
