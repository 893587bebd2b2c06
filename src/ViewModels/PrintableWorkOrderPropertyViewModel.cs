/*
 * Holds one name and value pair for a printed work order.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class PrintableWorkOrderPropertyViewModel : BaseViewModel
    {
        string _propertyName;
        string _propertyValue;

        /// <summary>
        /// Writes the fields directly, so construction raises no change notification.
        /// </summary>
        public PrintableWorkOrderPropertyViewModel(string name, string value)
        {
            _propertyName = name;
            _propertyValue = value;
        }

        public string PropertyName { get => _propertyName; set { _propertyName = value; NotifyPropertyChanged("PropertyName"); } }
        public string PropertyValue { get => _propertyValue; set { _propertyValue = value; NotifyPropertyChanged("PropertyValue"); } }
    }
}
