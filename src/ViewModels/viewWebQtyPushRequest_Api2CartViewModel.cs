/*
 * Holds one pending web quantity-push request read from a viewWebQtyPushRequest_Api2Cart record,
 * with every column exposed as a property that raises a change notification when set. The
 * constructor copies eleven values from the record through the setters and sets CompanyQty to 0
 * itself. Of the thirteen properties, SkuExtended is the only one that neither the record nor the
 * constructor fills, so it starts as null. A2CProductId stays nullable, so a request whose record
 * has no A2C product id keeps null rather than 0.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// ViewModel wrapper for the viewWebQtyPushRequest_Api2Cart DataRow,
    /// In this case wrappers are used because they allow us to thread the properties properly
    /// allowing us to make calls from thread to thread efficiently
    /// </summary>
    public class viewWebQtyPushRequest_Api2CartViewModel : BaseViewModel
    {

        #region "Local Variables"
        /// <summary>
        /// Backing fields. Every one except _skuExtended is assigned during construction.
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
        /// <summary>
        /// No constructor line sets this field, so it holds null after construction until a caller
        /// assigns SkuExtended.
        /// </summary>
        private string _skuExtended;
        /// <summary>
        /// Nullable, unlike the other ids here, so the absence of a value survives the copy from
        /// the record.
        /// </summary>
        private Nullable<long> _a2cProductId;
        private string _linkedWebProductId;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public viewWebQtyPushRequest_Api2CartViewModel(viewWebQtyPushRequest_Api2Cart item)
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
            // Fixed at 0 instead of read from the record. Zero is already the field's default, so
            // this only raises a CompanyQty notification, and a real quantity must be set later.
            CompanyQty = 0;
            // Copied as a nullable value. For example, a record with no A2CProductId leaves this
            // property null, not 0.
            A2CProductId = item.A2CProductId;
            LinkedWebProductId = item.LinkedWebProductId;
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Each setter stores the value and then notifies with its own name as a string literal;
        /// there is no check against the old value, so equal assignments still notify.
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
        /// A long quantity with no range check, so 0, negative or very large counts are stored as
        /// assigned.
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

        /// <summary>
        /// Unlike the other properties, this one is never fed from the record. Its first
        /// notification happens only when a caller sets it.
        /// </summary>
        public string SkuExtended
        {
            get { return _skuExtended; }
            set
            {
                _skuExtended = value;
                NotifyPropertyChanged("SkuExtended");
            }
        }

        public Nullable<long> A2CProductId
        {
            get { return _a2cProductId; }
            set
            {
                _a2cProductId = value;
                NotifyPropertyChanged("A2CProductId");
            }
        }

        /// <summary>
        /// A string copied unchanged from the record, with null allowed; it is kept apart from
        /// WebProductId, and neither setter touches the other.
        /// </summary>
        public string LinkedWebProductId
        {
            get { return _linkedWebProductId; }
            set
            {
                _linkedWebProductId = value;
                NotifyPropertyChanged("LinkedWebProductId");
            }
        }
        #endregion

    }
}
