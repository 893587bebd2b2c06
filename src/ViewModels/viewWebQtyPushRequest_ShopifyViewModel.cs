/*
 * Holds one pending web quantity-push request read from a viewWebQtyPushRequest_Shopify record,
 * with every column exposed as a property that raises a change notification when set. The
 * constructor copies seven values through the setters and flattens the record's nullable web
 * product and variant ids to 0 when they are missing. It then sets LocationQty to 0. SkuExtended
 * is left unassigned, so it is null until a caller sets it, and LocationQty needs a real value
 * assigned after construction.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// ViewModel wrapper for the viewWebQtyPushRequest_Shopify DataRow,
    /// In this case wrappers are used because they allow us to thread the properties properly
    /// allowing us to make calls from thread to thread efficiently
    /// </summary>
    public class viewWebQtyPushRequest_ShopifyViewModel : BaseViewModel
    {

        #region "Local Variables"
        /// <summary>
        /// Backing fields. The constructor assigns every one except _skuExtended.
        /// </summary>
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private long _invGroupId;
        private long _invStoreQtyId;
        private bool _isProcessed;
        private long _productId;
        private long _webProductId;
        private long _webVariantId;
        /// <summary>
        /// No line of the constructor fills this field, so it stays null after construction.
        /// </summary>
        private string _skuExtended;
        private Int32 _locationQty;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public viewWebQtyPushRequest_ShopifyViewModel(viewWebQtyPushRequest_Shopify item)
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
            // GetValueOrDefault maps a missing id to 0. For example, a record with WebProductId
            // null gives 0 here, the same as a stored id of 0.
            WebProductId = item.WebProductId.GetValueOrDefault();
            // The same null-to-0 flattening applies to the variant id.
            WebVariantId = item.WebVariantId.GetValueOrDefault();
            // Not taken from the record. Zero equals the Int32 default, so this line only raises a
            // LocationQty notification.
            LocationQty = 0;
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Each setter stores its value and then notifies with its own name as a string literal.
        /// Because the old value is not compared, equal assignments still notify.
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
        public long WebProductId
        {
            get { return _webProductId; }
            set
            {
                _webProductId = value;
                NotifyPropertyChanged("WebProductId");
            }
        }
        public long WebVariantId
        {
            get { return _webVariantId; }
            set
            {
                _webVariantId = value;
                NotifyPropertyChanged("WebVariantId");
            }
        }
        /// <summary>
        /// Int32 with no range check, so negative or zero quantities are stored as given.
        /// </summary>
        public Int32 LocationQty
        {
            get { return _locationQty; }
            set
            {
                _locationQty = value;
                NotifyPropertyChanged("LocationQty");
            }
        }
        /// <summary>
        /// The only property that the constructor never assigns. Its value and its first
        /// notification come only from a later caller setting it.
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
        #endregion

    }
}
