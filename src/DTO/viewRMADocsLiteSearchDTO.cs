/*
 * Search criteria holding company code, InvGroupId and RMA_Id values, each 0 until set.
 */
namespace EntityServices.DTO {
    public class viewRMADocsLiteSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }
        public long RMA_Id { get; set; }

        public viewRMADocsLiteSearchDTO() {
        }
    }
}
