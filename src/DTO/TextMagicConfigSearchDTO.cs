/*
 * Search criteria bound to a company code at construction; InvGroupId is not initialised, so it
 * starts at 0.
 */
namespace EntityServices.DTO {
    public class TextMagicConfigSearchDTO : BaseSearchDTO {

        public TextMagicConfigSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
    }
}
