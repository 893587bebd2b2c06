/*
 * Edits the settings of one Shopify store. It copies name, URL, API key and password out of a
 * ShopifyStore model into plain properties and remembers their starting values. HasChanged flags
 * compare the current values against those remembered ones. The constructor also builds one
 * RT_ShopifyOrderViewModel per given order and starts an empty product collection. ToModel writes
 * the edited fields back onto the same ShopifyStore instance it was built from and returns it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ShopifyStoreViewModel : BaseViewModel
    {
        private long _origId;
        private string _origStoreName;
        private string _origStoreURL;
        private string _origApiKey;
        private string _origPassword;
        private ShopifyStore _store;
        private string _adminAccountName;
        private ObservableCollection<RT_ShopifyOrderViewModel> _rtShopifyOrders;

        public ShopifyStoreViewModel(ShopifyAdminAccount admin, ShopifyStore store, List<ShopifyOrder> shopifyOrders)
        {
            _store = store;
            Id = store.Id;
            AdminId = admin.Id;
            ShopifyStoreId = store.ShopifyStoreId;
            StoreName = store.StoreName;
            ApiKey = store.ApiKey;
            ApiPassword = store.ApiPassword;
            StoreURL = store.StoreUrl;
            AdminAccountName = admin.AccountName;
            ShopifyProducts = new ObservableCollection<ShopifyProductViewModel>();
            RT_ShopifyOrderViewModels = new ObservableCollection<RT_ShopifyOrderViewModel>();
            // A null order list is treated as empty, so the store still gets an empty order
            // collection.
            foreach (ShopifyOrder sOrder in shopifyOrders is null ? new List<ShopifyOrder>() : shopifyOrders.ToList())
            {
                RT_ShopifyOrderViewModels.Add(new RT_ShopifyOrderViewModel(store.StoreName, sOrder));
            }

            // Called last so the baseline matches the values just loaded, which makes every
            // HasChanged flag start false. Calling it again later moves the baseline to the
            // current values.
            SetOrigValues();
        }

        /// <summary>
        /// Leaves _store and both collections unset; ToModel needs _store, which only the other
        /// constructor assigns.
        /// </summary>
        public ShopifyStoreViewModel()
        {
        }

        public long Id { get; set; }

        public long AdminId { get; private set; }

        public long ShopifyStoreId { get; private set; }

        public bool IdHasChanged => _origId != Id;

        public string StoreName { get; set; }

        public bool StoreNameHasChanged => _origStoreName != StoreName;

        public string StoreURL { get; set; }

        public bool StoreUrlHasChanged => _origStoreURL != StoreURL;

        public string ApiKey { get; set; }

        public bool ApiKeyHasChanged => _origApiKey != ApiKey;

        public string ApiPassword { get; set; }

        public string AdminAccountName { get => _adminAccountName; set { _adminAccountName = value; } }

        public bool ApiPasswordHasChanged => _origPassword != ApiPassword;

        public ObservableCollection<ShopifyProductViewModel> ShopifyProducts { get; set; }

        public ObservableCollection<RT_ShopifyOrderViewModel> RT_ShopifyOrderViewModels {
            get => _rtShopifyOrders;
            set {
                _rtShopifyOrders = value;
                NotifyPropertyChanged("RT_ShopifyOrderViewModels");
            }
        }

        public void SetOrigValues()
        {
            _origId = Id;
            _origStoreName = StoreName;
            _origStoreURL = StoreURL;
            _origApiKey = ApiKey;
            _origPassword = ApiPassword;
        }

        /// <summary>
        /// Only name, key, password and URL are written back; Id and every other member of _store
        /// keep their existing values.
        /// </summary>
        internal ShopifyStore ToModel()
        {
            _store.StoreName = StoreName;
            _store.ApiKey = ApiKey;
            _store.ApiPassword = ApiPassword;
            _store.StoreUrl = StoreURL;

            return _store;
        }
    }
}
