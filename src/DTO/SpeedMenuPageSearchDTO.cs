/*
 * Search criteria holding just a company code, which is 0 until assigned.
 */
namespace EntityServices.DTO {
    public class SpeedMenuPageSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }

        public SpeedMenuPageSearchDTO() {
        }

    }
}
