/*
 * Adds a group id to procTotalProductQuantitiesSoldByDateRangeSearchDTO. The base receives the
 * company code, dates, status and Top in its own order before InvGroupId is set.
 */
using System;

namespace EntityServices.DTO
{
    public class procTopStoreProductQuantitiesSoldSearchDTO : procTotalProductQuantitiesSoldByDateRangeSearchDTO
    {
        public procTopStoreProductQuantitiesSoldSearchDTO(
            long companyCode, 
            long invGroupId, 
            DateTime startDate,
            DateTime endDate,
            string transactionStatus,
            int top
            ) : base(companyCode, startDate, endDate, transactionStatus, top)
        {
            InvGroupId = invGroupId;
        }

        /// <summary>
        /// Still publicly settable, unlike the get-only properties of the base.
        /// </summary>
        public long InvGroupId { get; set; }
    }
}
