/*
 * Search criteria holding a company code and an InvGroupId, both 0 by default.
 */
namespace EntityServices.DTO {
    public class viewInvStoreBarcodeDetailsSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }

        public viewInvStoreBarcodeDetailsSearchDTO() {
        }
    }
}
