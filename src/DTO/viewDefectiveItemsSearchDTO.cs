/*
 * Search criteria with a company code and an InvGroupId, plus a ShowProcessed flag that is false
 * unless set.
 */
namespace EntityServices.DTO {
    public class viewDefectiveItemsSearchDTO : BaseSearchDTO {

        public viewDefectiveItemsSearchDTO() {
        }

        public long CompanyCode { get; set; }

        public bool ShowProcessed { get; set; }

        public long InvGroupId { get; set; }

    }
}
