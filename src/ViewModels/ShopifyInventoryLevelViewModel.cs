/*
 * Copies one Shopify inventory level for display; only the available count raises change
 * notifications.
 */
using RT_Shopify_Integration.API.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// The stock of one Shopify inventory item at one location.
    /// </summary>
    public class ShopifyInventoryLevelViewModel : BaseViewModel
    {
        /// <summary>
        /// Nullable, so a level reported without an available count stays null instead of becoming
        /// zero.
        /// </summary>
        private int? _available;

        public ShopifyInventoryLevelViewModel(InventoryLevel level)
        {
            InventoryItemId = level.InventoryItemId;
            LocationId = level.LocationId;
            Available = level.Available;
            UpdatedAt = level.UpdatedAt;
        }

        public long InventoryItemId { get; set; }
        public long LocationId { get; set; }
        public int? Available { get => _available; set { _available = value; NotifyPropertyChanged(nameof(Available)); } }
        /// <summary>
        /// UpdatedAt stays the string the API model holds; it is not parsed.
        /// </summary>
        public string UpdatedAt { get; set; }
    }
}
