/*
 * Extends BaseSearchDTO with a company code, which is 0 until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procRetailOrbitDataSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }

        public procRetailOrbitDataSearchDTO() { }

        
    }
}
