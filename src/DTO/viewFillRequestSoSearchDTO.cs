/*
 * Search values for viewFillRequestSo by company, InvGroup, product and workstation id, with a
 * nullable IsProcessed.
 */
namespace EntityServices.DTO
{
    public class viewFillRequestSoSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public bool? IsProcessed { get; set; }
        public long ProductId { get; set; }
        public long WorkstationId { get; set; }
    }
}
