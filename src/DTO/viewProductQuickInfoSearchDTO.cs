/*
 * Holds sku and extended sku strings that the constructor sets to empty rather than leaving null.
 */
namespace EntityServices.DTO
{
    public class viewProductQuickInfoSearchDTO : BaseSearchDTO
    {
        public viewProductQuickInfoSearchDTO()
        {
            Sku = string.Empty;
            SkuExtended = string.Empty;
        }

        public string Sku { get; set; }
        public string SkuExtended { get; set; }
    }
}
