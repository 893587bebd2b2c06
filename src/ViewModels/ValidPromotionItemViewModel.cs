/*
 * Holds one promotion item as plain auto-properties, which never call NotifyPropertyChanged,
 * unlike the bindable view models beside it.
 */
namespace EntityServices.ViewModels
{
    public class ValidPromotionItemViewModel : BaseViewModel
    {
        public long Id { get; set; }
        public long PromotionId { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
    }
}
