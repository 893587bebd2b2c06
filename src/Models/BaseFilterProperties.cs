using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EntityServices.Models
{
    /// <summary>
    /// Base of the property-grid objects: raises PropertyChanged for the property a setter names.
    /// </summary>
    public class BaseFilterProperties : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
