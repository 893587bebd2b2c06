/*
 * Extends BaseSearchDTO with a company code and a Sku string, which is null until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class OctopusProductSearchDTO : BaseSearchDTO {
        public OctopusProductSearchDTO() { }

        public long CompanyCode { get; set; }
        public string Sku { get; set; }
    }
}
