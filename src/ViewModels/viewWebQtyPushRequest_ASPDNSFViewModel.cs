/*
 * Holds one pending web quantity-push request read from a viewWebQtyPushRequest_ASPDNSF record and
 * exposes each column as a property that raises a change notification when set. The constructor
 * copies nine values through the setters and then sets CompanyQty to 0 itself, because the record
 * supplies no quantity; any other quantity has to be assigned after construction. The web product
 * and variant ids are kept as strings, unlike the numeric ids of the Octopus and Shopify wrappers.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// ViewModel wrapper for the viewWebQtyPushRequest_ASPDNSF DataRow,
    /// In this case wrappers are used because they allow us to thread the properties properly
    /// allowing us to make calls from thread to thread efficiently
    /// </summary>
    public class viewWebQtyPushRequest_ASPDNSFViewModel : BaseViewModel
    {

        #region "Local Variables"
        /// <summary>
        /// Backing fields. The constructor fills all of them except _companyQty from the record.
        /// </summary>
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private long _invGroupId;
        private long _invStoreQtyId;
        private bool _isProcessed;
        private long _productId;
        private string _webProductId;
        private string _webVariantId;
        private long _companyQty;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public viewWebQtyPushRequest_ASPDNSFViewModel(viewWebQtyPushRequest_ASPDNSF item)
            : base()
        {
            // A null item throws NullReferenceException here, before any property is assigned.
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            InvGroupId = item.InvGroupId;
            InvStoreQtyId = item.InvStoreQtyId;
            IsProcessed = item.IsProcessed;
            ProductId = item.ProductId;
            WebProductId = item.WebProductId;
            WebVariantId = item.WebVariantId;
            // Not read from the record. Zero is already the default of a long field, so this line
            // changes no value and only adds a CompanyQty notification.
            CompanyQty = 0;
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Each setter stores its value and then notifies with its name as a literal, without
        /// comparing to the old value, so equal assignments still notify.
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
        public long InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }
        public long InvStoreQtyId
        {
            get { return _invStoreQtyId; }
            set
            {
                _invStoreQtyId = value;
                NotifyPropertyChanged("InvStoreQtyId");
            }
        }
        /// <summary>
        /// Copied from the record and settable here. Nothing in this class marks a request
        /// processed, so the flag only changes when a caller assigns it.
        /// </summary>
        public bool IsProcessed
        {
            get { return _isProcessed; }
            set
            {
                _isProcessed = value;
                NotifyPropertyChanged("IsProcessed");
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
        /// <summary>
        /// String ids are copied as given, null included, with no parsing into numbers.
        /// </summary>
        public string WebProductId
        {
            get { return _webProductId; }
            set
            {
                _webProductId = value;
                NotifyPropertyChanged("WebProductId");
            }
        }
        public string WebVariantId
        {
            get { return _webVariantId; }
            set
            {
                _webVariantId = value;
                NotifyPropertyChanged("WebVariantId");
            }
        }
        /// <summary>
        /// A long, so it can hold counts beyond the Int32 range used by InvGroupQty and LocationQty
        /// in the Octopus and Shopify wrappers. Negative values are not rejected.
        /// </summary>
        public long CompanyQty
        {
            get { return _companyQty; }
            set
            {
                _companyQty = value;
                NotifyPropertyChanged("CompanyQty");
            }
        }
        #endregion

    }
}
