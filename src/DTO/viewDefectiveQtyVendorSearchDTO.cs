/*
 * Search criteria with company, InvGroupId and vendor ids and an int MinQuantity, all numeric and
 * 0 on a new instance.
 */
namespace EntityServices.DTO {
    public class viewDefectiveQtyVendorSearchDTO : BaseSearchDTO {
        public viewDefectiveQtyVendorSearchDTO() {
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long VendorId { get; set; }
        public int MinQuantity { get; set; }
    }
}
