/*
 * Extends procTopProductSalesSearchDTO with a group id. The base constructor receives the other
 * five arguments first, and then InvGroupId is assigned.
 */
namespace EntityServices.DTO
{
    public class procStoreTopProductSalesSearchDTO : procTopProductSalesSearchDTO
    {
        public procStoreTopProductSalesSearchDTO(long companyCode, long invGroupId, string transactionStatus, System.DateTime startDate, System.DateTime endDate, int top)
            : base(companyCode, transactionStatus, startDate, endDate, top)
        {
            this.InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
    }
}
