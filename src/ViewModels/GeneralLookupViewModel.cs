namespace EntityServices.ViewModels
{
    /// <summary>
    /// One entry of a pick list: an id, the text shown and whether it is selected.
    /// </summary>
    public class GeneralLookupViewModel : BaseViewModel
    {
        private long _id;
        private string _display;
        private bool _isSelected;

        public GeneralLookupViewModel(long id, string display, bool isSelected = false)
        {
            Id = id;
            Display = display;
            IsSelected = isSelected;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public string Display { get => _display; set { _display = value; NotifyPropertyChanged(nameof(Display)); } }
        public bool IsSelected { get => _isSelected; set { _isSelected = value; NotifyPropertyChanged(nameof(IsSelected)); } }
    }
}
