/*
 * Search criteria with a public company code and a ProductId that only code in the same assembly
 * can set.
 */
namespace EntityServices.DTO {
    public class SpeedMenuPageItemSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }

        public long ProductId { get; internal set; }

        public SpeedMenuPageItemSearchDTO() {
        }

    }
}
