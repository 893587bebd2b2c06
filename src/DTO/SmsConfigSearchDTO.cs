/*
 * Search criteria scoped to a company code given at construction, with InvGroupId starting at
 * zero.
 */
namespace EntityServices.DTO {
    public class SmsConfigSearchDTO : BaseSearchDTO {
        public SmsConfigSearchDTO(long companyCode) {

            CompanyCode = companyCode;
            InvGroupId = 0; // Prevents SO warning
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
    }
}
