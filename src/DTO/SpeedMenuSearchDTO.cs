/*
 * Search criteria with a company code and an optional Inactive flag that stays null until set.
 */
namespace EntityServices.DTO {
    public class SpeedMenuSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }

        public bool? Inactive { get; set; }



        public SpeedMenuSearchDTO() {
        }
    }
}
