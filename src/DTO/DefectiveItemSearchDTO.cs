/*
 * Extends BaseSearchDTO with a company code, which the empty constructor leaves at 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class DefectiveItemSearchDTO : BaseSearchDTO {
        public DefectiveItemSearchDTO()
        {
            
        }
        public long CompanyCode { get; set; }
    }
}
