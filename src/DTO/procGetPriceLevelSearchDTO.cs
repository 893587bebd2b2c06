/*
 * Extends BaseSearchDTO; all three properties have private setters, so only the constructor sets
 * them, and PriceLevel and ProductId stay null when their optional arguments are omitted.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetPriceLevelSearchDTO : BaseSearchDTO {
        public procGetPriceLevelSearchDTO(long companyCode, int? priceLevel = null, long? productId = null) {
            CompanyCode = companyCode;
            PriceLevel = priceLevel;
            ProductId = productId;
        }

        public long CompanyCode { get; private set; }
        public int? PriceLevel { get; private set; }
        public long? ProductId { get; private set; }
    }
}
