/*
 * Holds the shared address fields behind properties that store the value and then raise
 * PropertyChanged under their own name, so bound views refresh on every assignment.
 */
namespace EntityServices.ViewModels
{
    /// <summary>
    /// A street address: the base of the customer and company address view models.
    /// </summary>
    public class AddressViewModel : BaseViewModel
    {
        private long _id;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zip;
        private bool _isPrimary;

        /// <summary>
        /// Setters raise the event even when the new value equals the old one; subclass
        /// constructors such as CustomerCompanyAddressViewModel set Id and IsPrimary.
        /// </summary>
        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public string Address1 { get => _address1; set { _address1 = value; NotifyPropertyChanged(nameof(Address1)); } }
        public string Address2 { get => _address2; set { _address2 = value; NotifyPropertyChanged(nameof(Address2)); } }
        public string City { get => _city; set { _city = value; NotifyPropertyChanged(nameof(City)); } }
        public string State { get => _state; set { _state = value; NotifyPropertyChanged(nameof(State)); } }
        public string Zip { get => _zip; set { _zip = value; NotifyPropertyChanged(nameof(Zip)); } }
        public bool IsPrimary { get => _isPrimary; set { _isPrimary = value; NotifyPropertyChanged(nameof(IsPrimary)); } }
    }
}
