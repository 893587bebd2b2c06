/*
 * Wraps one viewInvGroupDetails record in an object whose properties report their own changes. The
 * constructor copies each value of the record into a private field by going through the matching
 * public property. Each setter stores its value and then calls BaseViewModel's
 * NotifyPropertyChanged with that property's name. The copy runs one way only: setting a property
 * changes this object and never the record it was built from.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Keeps a flat snapshot of one group's settings and address. It holds no reference to the
    /// source record once construction is done, so later changes to that record are not seen here.
    /// </summary>
    public class viewInvGroupDetailsViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields, one for each public property. In this class each field is written only
        /// by its own property's setter, and the constructor also goes through those setters.
        /// </summary>
        private long _invGroupId;
        private long _companyCode;
        private string _companyName;
        private string _invGroupName;
        /// <summary>
        /// Stored as a plain bool even though the source value is nullable, so a missing value
        /// reads the same as false here.
        /// </summary>
        private bool _isWarehouse;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private bool _allowStoreCredit;
        private bool _allowCashReturn;
        private bool _allowCreditReturn;
        private string _phone;
        private bool _canHandleWebOrders;
        private bool _allowCash;
        private bool _allowCredit;
        private bool _allowCheck;
        private bool _allowGiftCard;
        /// <summary>
        /// Copied from the record as a raw int; nothing here checks that it falls in any range.
        /// </summary>
        private int _receiptLayout;
        private bool _enableSimpleReturns;
        private string _motto;
        private bool _canReceiveDefectiveTransfers;
        private bool _taxAfterDiscount;
        private bool _applyShipLocationTax;
        private string _storeAbvName;
        private string _regionName;
        private string _salesOrderTrailer;
        private string _workstationPrefix;
        private bool _reqLoyaltyOnSale;

        /// <summary>
        /// Address fields, filled by their own block at the end of the constructor. Values are not
        /// trimmed or checked, and null strings are kept as null.
        /// </summary>
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zip;
        private string _country;
        private string _storeNumber;

        /// <summary>
        /// If group is null, reading group.InvGroupId throws a NullReferenceException before any
        /// field is set. Otherwise the 34 property assignments run in the order written, and each
        /// one raises one change notification.
        /// </summary>
        public viewInvGroupDetailsViewModel(viewInvGroupDetails group)
        {
            InvGroupId = group.InvGroupId;
            CompanyCode = group.CompanyCode;
            CompanyName = group.CompanyName;
            InvGroupName = group.InvGroupName;
            // GetValueOrDefault turns a null IsWarehouse into false, and a true or false value
            // passes through unchanged. The other flags are assigned directly with no conversion.
            IsWarehouse = group.IsWarehouse.GetValueOrDefault();
            // Both dates are copied as they are, with no time zone or Kind conversion.
            CreateDate = group.CreateDate;
            ModifyDate = group.ModifyDate;
            AllowStoreCredit = group.AllowStoreCredit;
            AllowCashReturn = group.AllowCashReturn;
            AllowCreditReturn = group.AllowCreditReturn;
            Phone = group.Phone;
            CanHandleWebOrders = group.CanHandleWebOrders;
            AllowCash = group.AllowCash;
            AllowCredit = group.AllowCredit;
            AllowCheck = group.AllowCheck;
            AllowGiftCard = group.AllowGiftCard;
            ReceiptLayout = group.ReceiptLayout;
            EnableSimpleReturns = group.EnableSimpleReturns;
            Motto = group.Motto;
            CanReceiveDefectiveTransfers = group.CanReceiveDefectiveTransfers;
            TaxAfterDiscount = group.TaxAfterDiscount;
            ApplyShipLocationTax = group.ApplyShipLocationTax;
            StoreAbvName = group.StoreAbvName;
            RegionName = group.RegionName;
            SalesOrderTrailer = group.SalesOrderTrailer;
            WorkstationPrefix = group.WorkstationPrefix;
            ReqLoyaltyOnSale = group.ReqLoyaltyOnSale;

            // The seven address values are copied after all the settings, so their notifications
            // come last.
            Address1 = group.Address1;
            Address2 = group.Address2;
            City = group.City;
            State = group.State;
            Zip = group.Zip;
            Country = group.Country;
            StoreNumber = group.StoreNumber;
        }

        /// <summary>
        /// Every property below follows the same pattern. The getter returns the field, and the
        /// setter stores the value before notifying, so a listener that reads the property during
        /// the notification sees the new value.
        /// </summary>
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                // The setter has no equality check, so assigning the same value again still raises
                // a notification. The name string has to match the property name exactly, or a
                // listener bound by that name will not react.
                NotifyPropertyChanged("InvGroupId");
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

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }

        public string InvGroupName
        {
            get { return _invGroupName; }
            set
            {
                _invGroupName = value;
                NotifyPropertyChanged("InvGroupName");
            }
        }

        /// <summary>
        /// Holds false both when the record said false and when it held null.
        /// </summary>
        public bool IsWarehouse
        {
            get { return _isWarehouse; }
            set
            {
                _isWarehouse = value;
                NotifyPropertyChanged("IsWarehouse");
            }
        }

        /// <summary>
        /// Read and write, so a caller can replace the copied date; the record it came from stays
        /// unchanged.
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createDate; }
            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }

        public DateTime ModifyDate
        {
            get { return _modifyDate; }
            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }

        public bool AllowStoreCredit
        {
            get { return _allowStoreCredit; }
            set
            {
                _allowStoreCredit = value;
                NotifyPropertyChanged("AllowStoreCredit");
            }
        }

        public bool AllowCashReturn
        {
            get { return _allowCashReturn; }
            set
            {
                _allowCashReturn = value;
                NotifyPropertyChanged("AllowCashReturn");
            }
        }

        public bool AllowCreditReturn
        {
            get { return _allowCreditReturn; }
            set
            {
                _allowCreditReturn = value;
                NotifyPropertyChanged("AllowCreditReturn");
            }
        }

        public string Phone
        {
            get { return _phone; }
            set
            {
                _phone = value;
                NotifyPropertyChanged("Phone");
            }
        }

        public bool CanHandleWebOrders
        {
            get { return _canHandleWebOrders; }
            set
            {
                _canHandleWebOrders = value;
                NotifyPropertyChanged("CanHandleWebOrders");
            }
        }

        public bool AllowCash
        {
            get { return _allowCash; }
            set
            {
                _allowCash = value;
                NotifyPropertyChanged("AllowCash");
            }
        }

        public bool AllowCredit
        {
            get { return _allowCredit; }
            set
            {
                _allowCredit = value;
                NotifyPropertyChanged("AllowCredit");
            }
        }

        public bool AllowCheck
        {
            get { return _allowCheck; }
            set
            {
                _allowCheck = value;
                NotifyPropertyChanged("AllowCheck");
            }
        }

        public bool AllowGiftCard
        {
            get { return _allowGiftCard; }
            set
            {
                _allowGiftCard = value;
                NotifyPropertyChanged("AllowGiftCard");
            }
        }

        /// <summary>
        /// The setter passes any int, including negative values, straight to the field.
        /// </summary>
        public int ReceiptLayout
        {
            get { return _receiptLayout; }
            set
            {
                _receiptLayout = value;
                NotifyPropertyChanged("ReceiptLayout");
            }
        }

        public bool EnableSimpleReturns
        {
            get { return _enableSimpleReturns; }
            set
            {
                _enableSimpleReturns = value;
                NotifyPropertyChanged("EnableSimpleReturns");
            }
        }

        public string Motto
        {
            get { return _motto; }
            set
            {
                _motto = value;
                NotifyPropertyChanged("Motto");
            }
        }

        public bool CanReceiveDefectiveTransfers
        {
            get { return _canReceiveDefectiveTransfers; }
            set
            {
                _canReceiveDefectiveTransfers = value;
                NotifyPropertyChanged("CanReceiveDefectiveTransfers");
            }
        }

        public bool TaxAfterDiscount
        {
            get { return _taxAfterDiscount; }
            set
            {
                _taxAfterDiscount = value;
                NotifyPropertyChanged("TaxAfterDiscount");
            }
        }

        public bool ApplyShipLocationTax
        {
            get { return _applyShipLocationTax; }
            set
            {
                _applyShipLocationTax = value;
                NotifyPropertyChanged("ApplyShipLocationTax");
            }
        }

        /// <summary>
        /// Copied as is from the record, with no length check or abbreviating done here.
        /// </summary>
        public string StoreAbvName
        {
            get { return _storeAbvName; }
            set
            {
                _storeAbvName = value;
                NotifyPropertyChanged("StoreAbvName");
            }
        }

        public string RegionName
        {
            get { return _regionName; }
            set
            {
                _regionName = value;
                NotifyPropertyChanged("RegionName");
            }
        }

        public string SalesOrderTrailer
        {
            get { return _salesOrderTrailer; }
            set
            {
                _salesOrderTrailer = value;
                NotifyPropertyChanged("SalesOrderTrailer");
            }
        }

        /// <summary>
        /// Stored as given, and null is allowed; no separator or format is added.
        /// </summary>
        public string WorkstationPrefix
        {
            get { return _workstationPrefix; }
            set
            {
                _workstationPrefix = value;
                NotifyPropertyChanged("WorkstationPrefix");
            }
        }

        /// <summary>
        /// Assigned directly from the record in the constructor, so the record's value must already
        /// be a non-nullable bool.
        /// </summary>
        public bool ReqLoyaltyOnSale
        {
            get { return _reqLoyaltyOnSale; }
            set
            {
                _reqLoyaltyOnSale = value;
                NotifyPropertyChanged("ReqLoyaltyOnSale");
            }
        }

        public string Address1
        {
            get { return _address1; }
            set
            {
                _address1 = value;
                NotifyPropertyChanged("Address1");
            }
        }

        public string Address2
        {
            get { return _address2; }
            set
            {
                _address2 = value;
                NotifyPropertyChanged("Address2");
            }
        }

        /// <summary>
        /// Like the other address strings, this can be null or empty if the record held that.
        /// </summary>
        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                NotifyPropertyChanged("City");
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                NotifyPropertyChanged("State");
            }
        }

        public string Zip
        {
            get { return _zip; }
            set
            {
                _zip = value;
                NotifyPropertyChanged("Zip");
            }
        }

        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                NotifyPropertyChanged("Country");
            }
        }

        /// <summary>
        /// Kept as a string and not parsed as a number, so leading zeros and non-digit characters
        /// survive unchanged.
        /// </summary>
        public string StoreNumber
        {
            get { return _storeNumber; }
            set
            {
                _storeNumber = value;
                // This is the last property in the class, and its notification also fires during
                // construction as the final one of the 34.
                NotifyPropertyChanged("StoreNumber");
            }
        }
    }
}
