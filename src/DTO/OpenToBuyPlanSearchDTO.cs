/*
 * Extends BaseSearchDTO with a company code and a PlanName string, which is null until the caller
 * sets it.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;

namespace EntityServices.DTO {
    public class OpenToBuyPlanSearchDTO: BaseSearchDTO {
        public long CompanyCode { get; set; }
        public string PlanName { get; set; }
        public OpenToBuyPlanSearchDTO() {}
    }
}
