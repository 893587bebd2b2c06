/*
 * Passes the company code, status and both dates to procTotalSalesByDateRangeSearchDTO, then
 * stores the extra group id.
 */
using System;

namespace EntityServices.DTO
{
    public class procTotalStoreSalesByDateRangeSearchDTO : procTotalSalesByDateRangeSearchDTO
    {
        public procTotalStoreSalesByDateRangeSearchDTO(long companyCode, long invGroupId, string transactionStatus, DateTime startDate, DateTime endDate) : base(companyCode, transactionStatus, startDate, endDate)
        {
            InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
    }
}
