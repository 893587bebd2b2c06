/*
 * Copies a Customer entity's code, id, names and e-mail into notifying properties and, by default,
 * wraps each of its CustomerAddresses in a CustomerAddressViewModel. FullName is computed from the
 * two name fields, so their setters also announce FullName.
 */
using System.Collections.ObjectModel;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A customer's name and contact fields, with the customer's addresses when asked for.
    /// </summary>
    public class CustomerBaseViewModel : BaseViewModel
    {
        private long _customerCode;
        private string _customerId;
        private string _firstName;
        private string _lastName;
        private string _email;

        /// <summary>
        /// Passing withAddresses false leaves Addresses empty rather than null. The addresses are
        /// copied once, so later changes to the entity's address list do not show here.
        /// </summary>
        public CustomerBaseViewModel(Customer customer, bool withAddresses = true)
        {
            CustomerCode = customer.CustomerCode;
            CustomerId = customer.CustomerId;
            FirstName = customer.FirstName;
            LastName = customer.LastName;
            Email = customer.Email;
            Addresses = new ObservableCollection<CustomerAddressViewModel>();
            if (withAddresses)
            {
                foreach (var address in customer.CustomerAddresses.ToList())
                    Addresses.Add(new CustomerAddressViewModel(address));
            }
        }

        public long CustomerCode { get => _customerCode; set { _customerCode = value; NotifyPropertyChanged(nameof(CustomerCode)); } }
        public string CustomerId { get => _customerId; set { _customerId = value; NotifyPropertyChanged(nameof(CustomerId)); } }
        public string FirstName { get => _firstName; set { _firstName = value; NotifyPropertyChanged(nameof(FirstName)); NotifyPropertyChanged(nameof(FullName)); } }
        public string LastName { get => _lastName; set { _lastName = value; NotifyPropertyChanged(nameof(LastName)); NotifyPropertyChanged(nameof(FullName)); } }
        /// <summary>
        /// Trim drops the space left by a missing name: a first name of Ann with a null last name
        /// gives "Ann".
        /// </summary>
        public string FullName => (FirstName + " " + LastName).Trim();
        public string Email { get => _email; set { _email = value; NotifyPropertyChanged(nameof(Email)); } }
        public ObservableCollection<CustomerAddressViewModel> Addresses { get; }
    }
}
