/*
 * Extends BaseSearchDTO with a company code, an Increment flag and a NextSku value that is
 * explicitly initialised to 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetNextSkuSearchDTO : BaseSearchDTO {
        public long NextSku { get; set; } = 0;

        public procGetNextSkuSearchDTO() {}

        public long CompanyCode { get; set; }
        public bool Increment { get; set; }
    }
}
