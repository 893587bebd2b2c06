using System;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One web store connection: cart type, the store's API keys, whether it is selected and when
    /// its orders were last fetched.
    /// </summary>
    public class WebStoreProviderViewModel : BaseViewModel
    {
        private bool _selected;
        private DateTime _lastRun;

        public string CartType { get; set; }
        public string AccessId { get; set; }
        public string MerchantId { get; set; }
        public bool Selected { get => _selected; set { _selected = value; NotifyPropertyChanged(nameof(Selected)); } }
        public DateTime LastRun { get => _lastRun; set { _lastRun = value; NotifyPropertyChanged(nameof(LastRun)); } }
    }
}
