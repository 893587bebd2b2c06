using System.Collections.Generic;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A product as sent to an AspDotNetStorefront store, with its variants.
    /// </summary>
    public class ASPDNSF_ProductViewModel : BaseViewModel
    {
        public string WebProductId { get; set; }
        public string WebProductGUID { get; set; }
        public string WebName { get; set; }
        public string WebDescription { get; set; }
        public string WebSku { get; set; }
        public bool Published { get; set; }
        public long WebManufacturerId { get; set; }
        public List<ASPDNSF_VariantViewModel> ASPDNSF_Variants { get; set; } = new List<ASPDNSF_VariantViewModel>();
    }
}
