namespace EntityServices.ViewModels
{
    /// <summary>
    /// One variant of an AspDotNetStorefront product: size, colour, SKUs, price and quantity.
    /// </summary>
    public class ASPDNSF_VariantViewModel : BaseViewModel
    {
        public string WebVariantId { get; set; }
        public string Sizes { get; set; }
        public string Color { get; set; }
        public string ProductSku { get; set; }
        public string ProductSkuExtended { get; set; }
        public decimal WebPrice { get; set; }
        public decimal WebQuantity { get; set; }
    }
}
