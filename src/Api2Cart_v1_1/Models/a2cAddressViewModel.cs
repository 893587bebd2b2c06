/*
 * Holds one postal address (its type, name, street, city, state and zip) as bindable string
 * properties. Each setter stores the value and then raises NotifyPropertyChanged with the
 * property's own name, so bound views see every edit.
 */
namespace EntityServices.Api2Cart_v1_1.Models
{
    /// <summary>
    /// No constructor or validation is declared, so a new instance starts with every field null
    /// until a caller sets it.
    /// </summary>
    public class a2cAddressViewModel : ViewModels.BaseViewModel
    {
        //---------------------------------------------------------------//
        #region Private Fields
        private string _addressType;
        private string _FirstName;
        private string _LastName;
        private string _Address1;
        private string _Address2;
        private string _City;
        private string _State;
        private string _Zip;
        #endregion
        //---------------------------------------------------------------//
        #region Public Properties

        public string AddressType { get => _addressType; set { _addressType = value; NotifyPropertyChanged("AddressType"); } }
        /// <summary>
        /// Setters compare nothing before notifying, so assigning the same value still raises a
        /// change notice. Null and empty strings are stored as given.
        /// </summary>
        public string FirstName { get => _FirstName; set { _FirstName = value; NotifyPropertyChanged("FirstName"); } }
        public string LastName { get => _LastName; set { _LastName = value; NotifyPropertyChanged("LastName"); } }
        public string Address1 { get => _Address1; set { _Address1 = value; NotifyPropertyChanged("Address1"); } }
        public string Address2 { get => _Address2; set { _Address2 = value; NotifyPropertyChanged("Address2"); } }
        public string City { get => _City; set { _City = value; NotifyPropertyChanged("City"); } }
        public string State { get => _State; set { _State = value; NotifyPropertyChanged("State"); } }
        public string Zip { get => _Zip; set { _Zip = value; NotifyPropertyChanged("Zip"); } }
        #endregion
    }
}
