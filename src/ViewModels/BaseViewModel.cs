using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the property a setter names.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True for a model not yet stored.
        /// </summary>
        public bool IsNew { get; set; }

        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
