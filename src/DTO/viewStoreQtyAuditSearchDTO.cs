/*
 * Holds a company code, an InvGroupIds list and non-nullable start and end dates fixed by the
 * constructor, plus an optional SkuExtended.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class ViewStoreQtyAuditSearchDTO:BaseSearchDTO
    {
        /// <summary>
        /// The list reference is stored as given, so later changes by the caller show through
        /// InvGroupIds.
        /// </summary>
        public ViewStoreQtyAuditSearchDTO(long companyCode, List<long> invGroupIds, DateTime startDate, DateTime endDate)
        {
            CompanyCode = companyCode;
            InvGroupIds = invGroupIds;
            StartDate = startDate;
            EndDate = endDate;
        }
        public long CompanyCode { get; private set; }
        public List<long> InvGroupIds { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public string? SkuExtended { get; set; }
    }
}
