/*
 * Search values for fill requests by company, InvGroup, product, transaction and workstation id;
 * IsProcessed is nullable, so it can stay unset.
 */
namespace EntityServices.DTO
{
    public class FillRequestSoSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public bool? IsProcessed { get; set; }
        public long ProductId { get; set; }
        public long TransactionId { get; set; }
        public long WorkstationId { get; set; }
    }
}
