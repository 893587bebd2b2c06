/*
 * Holds one pending web quantity-push request read from a viewWebQtyPushRequest_Octopus record,
 * with every column exposed as a property that raises a change notification when set. Unlike the
 * string ids in the ASPDNSF and Api2Cart wrappers, the web product and variant ids are
 * non-nullable longs. The constructor flattens the record's nullable ids to 0 when they are
 * missing. InvGroupQty is not read from the record: it starts at 0 and has to be assigned
 * afterwards.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// ViewModel wrapper for the viewWebQtyPushRequest_Octopus DataRow,
    /// In this case wrappers are used because they allow us to thread the properties properly
    /// allowing us to make calls from thread to thread efficiently
    /// </summary>
    public class viewWebQtyPushRequest_OctopusViewModel : BaseViewModel
    {

        #region "Local Variables"
        /// <summary>
        /// Backing fields. The two web ids are plain longs here even though the record supplies
        /// nullable values.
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
        /// Int32, so it covers a smaller range than the long quantities used by the ASPDNSF and
        /// Api2Cart wrappers.
        /// </summary>
        private Int32 _invGroupQty;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        public viewWebQtyPushRequest_OctopusViewModel(viewWebQtyPushRequest_Octopus item)
            : base()
        {
            // A null item throws NullReferenceException here, before any property has been
            // assigned.
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            CreateDate = item.CreateDate;
            InvGroupId = item.InvGroupId;
            InvStoreQtyId = item.InvStoreQtyId;
            IsProcessed = item.IsProcessed;
            ProductId = item.ProductId;
            // GetValueOrDefault turns a missing id into 0. For example, a record with WebProductId
            // null gives WebProductId 0 here, which looks the same as a stored id of 0.
            WebProductId = item.WebProductId.GetValueOrDefault();
            // Same flattening as the line above: a null variant id becomes 0.
            WebVariantId = item.WebVariantId.GetValueOrDefault();
            // Not read from the record. Zero already equals the field default, so this only raises
            // an InvGroupQty notification.
            InvGroupQty = 0;
        }
        #endregion

        #region "Public Properties"
        /// <summary>
        /// Each setter stores its value and then notifies with its own name as a literal. No
        /// old-value check is made, so assigning the same value notifies again.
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
        /// <summary>
        /// Holds 0 both when the record had no id and when the id was 0, so this property alone
        /// cannot tell those cases apart.
        /// </summary>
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
        /// No range check, so negative quantities are stored as assigned.
        /// </summary>
        public Int32 InvGroupQty
        {
            get { return _invGroupQty; }
            set
            {
                _invGroupQty = value;
                NotifyPropertyChanged("InvGroupQty");
            }
        }
        #endregion

    }
}
