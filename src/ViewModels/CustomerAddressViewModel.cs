/*
 * Wraps one customer address for editing by copying a stored address entity, an address view row
 * or a store customer listing row into bindable properties. The address fields come from the
 * AddressViewModel base, and this class adds the customer code, nickname, customer name, country
 * and three save-state flags. Each setter stores its value and then calls NotifyPropertyChanged
 * with the property's name. The parameterless constructor marks a fresh address with IsNew true.
 * The copying constructors set IsNew to false, and every constructor that sets MarkedForDeletion
 * and SaveMe starts them at false.
 */
using IdeaBlade.Persistence;
using RT2_5.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Adds customer identity, nickname, country and the IsNew, MarkedForDeletion and SaveMe flags
    /// to the inherited address fields.
    /// </summary>
    public class CustomerAddressViewModel : AddressViewModel
    {
        private string _nickName;
        private string _customerFullName;
        /// <summary>
        /// These three fields back the state flags and hold the bool default false until a
        /// constructor or setter changes them.
        /// </summary>
        private bool _markedForDeletion;
        private long _customerCode;
        private bool _isNew;
        private bool _saveMe;
        private string _country;

        // New constructor
        public CustomerAddressViewModel()
        {
            // An address built here has no stored row yet, so IsNew is the only flag that starts
            // true.
            IsNew = true;
            MarkedForDeletion = false;
            SaveMe = false;
        }

        /// <summary>
        /// Copies an address view row; CustomerFullName is not assigned, so it stays null unless
        /// set later.
        /// </summary>
        public CustomerAddressViewModel(viewCustomerAddress customerAddress)
        {
            // A null argument throws ArgumentNullException naming the parameter before any field
            // is read.
            if (customerAddress == null)
            {
                throw new ArgumentNullException("customerAddress");
            }
            Id = customerAddress.Id;
            CustomerCode = customerAddress.CustomerCode;
            Address1 = customerAddress.Address1;
            Address2 = customerAddress.Address2;
            City = customerAddress.City;
            State = customerAddress.State;
            Zip = customerAddress.Zip;
            NickName = customerAddress.Nickname;
            IsPrimary = customerAddress.IsPrimary;
            IsNew = false; // we have created an existing Address and need to track Change
            MarkedForDeletion = false; // могут отметить, затем передумать
            SaveMe = false;
            Country = customerAddress.Country;
        }

        /// <summary>
        /// Same copy from an address entity, except that the full name is read through the Customer
        /// navigation property.
        /// </summary>
        public CustomerAddressViewModel(CustomerAddress customerAddress)
        {
            if (customerAddress == null)
            {
                throw new ArgumentNullException("customerAddress");
            }
            Id = customerAddress.Id;
            CustomerCode = customerAddress.CustomerCode;
            Address1 = customerAddress.Address1;
            Address2 = customerAddress.Address2;
            City = customerAddress.City;
            State = customerAddress.State;
            Zip = customerAddress.Zip;
            NickName = customerAddress.Nickname;
            IsPrimary = customerAddress.IsPrimary;
            // The null-conditional gives a null name instead of throwing when the entity has no
            // Customer loaded.
            CustomerFullName = customerAddress.Customer?.FullName;
            IsNew = false; // we have created an existing Address and need to track Change
            MarkedForDeletion = false; // могут отметить, затем передумать
            SaveMe = false;
            Country = customerAddress.Country;
        }

        /// <summary>
        /// Takes the full name from the caller rather than from customerAddress.Customer, so the
        /// navigation property is not read.
        /// </summary>
        public CustomerAddressViewModel(CustomerAddress customerAddress, string customerFullName)
        {
            if (customerAddress == null)
            {
                throw new ArgumentNullException("customerAddress");
            }
            Id = customerAddress.Id;
            CustomerCode = customerAddress.CustomerCode;
            Address1 = customerAddress.Address1;
            Address2 = customerAddress.Address2;
            City = customerAddress.City;
            State = customerAddress.State;
            Zip = customerAddress.Zip;
            NickName = customerAddress.Nickname;
            IsPrimary = customerAddress.IsPrimary;
            CustomerFullName = customerFullName;
            IsNew = false; // we have created an existing Address and need to track Change
            MarkedForDeletion = false; // могут отметить, затем передумать
            SaveMe = false;
            Country = customerAddress.Country;
        }

        /// <summary>
        /// View-row counterpart of the constructor above, with the full name supplied by the
        /// caller.
        /// </summary>
        public CustomerAddressViewModel(viewCustomerAddress customerAddress, string customerFullName)
        {
            if (customerAddress == null)
            {
                throw new ArgumentNullException("customerAddress");
            }
            CustomerCode = customerAddress.CustomerCode;
            Id = customerAddress.Id;
            Address1 = customerAddress.Address1;
            Address2 = customerAddress.Address2;
            City = customerAddress.City;
            State = customerAddress.State;
            Zip = customerAddress.Zip;
            NickName = customerAddress.Nickname;
            IsPrimary = customerAddress.IsPrimary;
            CustomerFullName = customerFullName;
            IsNew = false; // we have created an existing Address and need to track Change
            MarkedForDeletion = false; // могут отметить, затем передумать
            Country = customerAddress.Country;
            SaveMe = false;
        }

        /// <summary>
        /// Builds the address from a listing row's primary-address columns. Id, IsPrimary, Country
        /// and CustomerFullName are not assigned, and all three flags keep the default false, so
        /// IsNew is false here, unlike in the parameterless constructor.
        /// </summary>
        public CustomerAddressViewModel(viewCustomerByStore item)
        {
            CustomerCode = item.CustomerCode;
            Address1 = item.PrimaryAddress1;
            Address2 = item.PrimaryAddress2;
            City = item.PrimaryCity;
            State = item.PrimaryState;
            Zip = item.PrimaryZip;
            NickName = item.PrimaryAddressNickname;
        }

        /// <summary>
        /// Each setter in this class stores the value before it notifies, so a listener that reads
        /// the property back sees the new value.
        /// </summary>
        public long CustomerCode
        {
            get => _customerCode;
            set
            {
                _customerCode = value;
                NotifyPropertyChanged(nameof(CustomerCode));
            }
        }

        public string NickName
        {
            get { return _nickName; }
            set
            {
                _nickName = value;
                NotifyPropertyChanged(nameof(NickName));
            }
        }

        public string CustomerFullName
        {
            get { return _customerFullName; }
            set
            {
                _customerFullName = value;
                NotifyPropertyChanged(nameof(CustomerFullName));
            }
        }

        /// <summary>
        /// Starts false in every constructor that sets it.
        /// </summary>
        public bool MarkedForDeletion
        {
            get => _markedForDeletion;
            set
            {
                _markedForDeletion = value;
                NotifyPropertyChanged(nameof(MarkedForDeletion));
            }
        }

        public bool IsNew
        {
            get => _isNew;
            set
            {
                _isNew = value;
                NotifyPropertyChanged(nameof(IsNew));
            }
        }

        /// <summary>
        /// Starts false in every constructor that sets it, and nothing in this class sets it to
        /// true.
        /// </summary>
        public bool SaveMe
        {
            get => _saveMe;
            set
            {
                _saveMe = value;
                NotifyPropertyChanged(nameof(SaveMe));
            }
        }

        public string Country
        {
            get => _country;
            set
            {
                _country = value;
                NotifyPropertyChanged(nameof(Country));
            }
        }
    }
}
