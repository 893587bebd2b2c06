/*
 * Holds a company code, a product id and an optional date range; the empty constructor leaves the
 * ids zero and the dates null.
 */
using System;

namespace EntityServices.DTO
{
    public class ProductCostChangeAuditSearchDTO : BaseSearchDTO
    {
        public ProductCostChangeAuditSearchDTO()
        {
        }

        public long CompanyCode { get; set; }
        public long ProductId { get; set; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
