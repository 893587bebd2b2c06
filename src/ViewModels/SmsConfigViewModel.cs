/*
 * Copies an SmsConfig entity into bindable properties so its settings can be shown and edited. The
 * only constructor reads every field from the entity, so a null entity fails at once. Each setter
 * stores the value and then calls NotifyPropertyChanged with the property's own name, which also
 * happens during construction.
 */
using RT2_5.Models;
using System;

namespace EntityServices.ViewModels
{
    public class SmsConfigViewModel : BaseViewModel
    {
        private long _id;
        private long _companyCode;
        private DateTime _createDate;
        private DateTime _modifyDate;
        private int _providerId;
        private string _accountSid;
        private string _authToken;
        private string _fromPhoneNumber;
        private string _phoneRegion;
        private long? _invGroupId;

        /// <summary>
        /// Takes one snapshot of the entity; later edits here do not flow back to it, and changes
        /// to the entity are not picked up.
        /// </summary>
        public SmsConfigViewModel(SmsConfig item)
        {
            Id = item.Id;
            CompanyCode = item.CompanyCode;
            // Create and modify dates are copied once and never updated by this class.
            CreateDate = item.CreateDate;
            ModifyDate = item.ModifyDate;
            ProviderId = item.ProviderId;
            // AccountSID, AuthToken and FromPhoneNumber are copied as plain strings, with no
            // format checks.
            AccountSID = item.AccountSID;
            AuthToken = item.AuthToken;
            FromPhoneNumber = item.FromPhoneNumber;
            PhoneRegion = item.PhoneRegion;
            // Nullable group key: a null on the entity stays null here.
            InvGroupId = item.InvGroupId;
        }

        /// <summary>
        /// Every setter notifies even when the new value equals the old one.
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

        /// <summary>
        /// System.DateTime is the same type as the DateTime used by the other date properties.
        /// </summary>
        public System.DateTime CreateDate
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

        /// <summary>
        /// Stored as an int, unlike the long keys around it.
        /// </summary>
        public int ProviderId
        {
            get { return _providerId; }
            set
            {
                _providerId = value;
                NotifyPropertyChanged("ProviderId");
            }
        }

        public string AccountSID
        {
            get { return _accountSid; }
            set
            {
                _accountSid = value;
                NotifyPropertyChanged("AccountSID");
            }
        }

        public string AuthToken
        {
            get { return _authToken; }
            set
            {
                _authToken = value;
                NotifyPropertyChanged("AuthToken");
            }
        }

        public string FromPhoneNumber
        {
            get { return _fromPhoneNumber; }
            set
            {
                _fromPhoneNumber = value;
                NotifyPropertyChanged("FromPhoneNumber");
            }
        }

        public string PhoneRegion
        {
            get { return _phoneRegion; }
            set
            {
                _phoneRegion = value;
                NotifyPropertyChanged("PhoneRegion");
            }
        }

        /// <summary>
        /// Nullable, so bindings must allow an empty value.
        /// </summary>
        public long? InvGroupId
        {
            get { return _invGroupId; }
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }
    }
}
