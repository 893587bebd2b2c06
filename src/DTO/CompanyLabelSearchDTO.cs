/*
 * Extends BaseSearchDTO with one settable company code, which is 0 until assigned.
 */
namespace EntityServices.DTO {
    public class CompanyLabelSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }
    }
}
