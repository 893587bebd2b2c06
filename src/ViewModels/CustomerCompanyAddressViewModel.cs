/*
 * Builds an address view model from a CustomerCompanyAddress entity by copying its id, owning
 * company id, street lines, city, state, zip and primary flag.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One address of a customer company.
    /// </summary>
    public class CustomerCompanyAddressViewModel : AddressViewModel
    {
        private long _customerCompanyId;

        /// <summary>
        /// Assignments go through the notifying setters, but nothing can be subscribed yet while
        /// the constructor runs.
        /// </summary>
        public CustomerCompanyAddressViewModel(CustomerCompanyAddress item)
        {
            Id = item.Id;
            CustomerCompanyId = item.CustomerCompanyId;
            Address1 = item.Address1;
            Address2 = item.Address2;
            City = item.City;
            State = item.State;
            Zip = item.Zip;
            IsPrimary = item.IsPrimary;
        }

        public long CustomerCompanyId { get => _customerCompanyId; set { _customerCompanyId = value; NotifyPropertyChanged(nameof(CustomerCompanyId)); } }
    }
}
