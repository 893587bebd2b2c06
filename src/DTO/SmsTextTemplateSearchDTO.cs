/*
 * Search criteria scoped to a company code, with two optional enum values held as nullable ints
 * and an ExcludeId that is 0 unless set.
 */
namespace EntityServices.DTO {
    public class SmsTextTemplateSearchDTO : BaseSearchDTO {

        public SmsTextTemplateSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public int? OrderTypeEnum { get; set; }
        public int? MessageTypeEnum { get; set; }

        public long ExcludeId { get; set; }


    }
}
