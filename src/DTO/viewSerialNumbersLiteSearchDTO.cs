/*
 * Search criteria with company, InvGroupId and ProductId values and three nullable flags, IsSold,
 * IsDefective and IsLostItem, that all start null.
 */
namespace EntityServices.DTO {
    public class viewSerialNumbersLiteSearchDTO : BaseSearchDTO {

        public viewSerialNumbersLiteSearchDTO() {
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long ProductId { get; set; }
        public bool? IsSold { get; set; }
        public bool? IsDefective { get; set; }
        public bool? IsLostItem { get; set; }
    }
}
