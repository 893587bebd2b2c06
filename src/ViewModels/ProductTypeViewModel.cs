/*
 * Builds a product type from either a ProductType record or a general lookup row. The lookup path
 * maps PkId to Id and Display to TypeName, and leaves CompanyCode at 0. The properties are plain
 * auto-properties that never call NotifyPropertyChanged.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ProductTypeViewModel : BaseViewModel
    {
        public ProductTypeViewModel(ProductType productType)
        {
            Id = productType.Id;
            CompanyCode = productType.CompanyCode;
            TypeName = productType.TypeName;
        }

        public ProductTypeViewModel(RT2_5.Models.procGetGeneralLookup item)
        {
            Id = item.PkId;
            TypeName = item.Display;
        }

        public long Id { get; set; }
        public long CompanyCode { get; set; }
        public string TypeName { get; set; }
    }
}
