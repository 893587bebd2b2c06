/*
 * Holds product and group ids plus a nullable orderable flag, where null is a third state distinct
 * from true and false.
 */
namespace EntityServices.DTO
{
    public class viewPOSInventoryReportInfoSearchDTO : BaseSearchDTO
    {
        public viewPOSInventoryReportInfoSearchDTO()
        {
        }

        public long ProductId { get; set; }
        public long InvGroupId { get; set; }
        public bool? IsOrderable { get; set; }
    }
}
