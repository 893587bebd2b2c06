/*
 * Holds a company code, nullable ranges on creation and last-update time, a customer code, and a
 * flag named for excluding fully paid invoices.
 */
using System;

namespace EntityServices.DTO
{
    public class QB_UnPaidInvoiceSearchDTO : BaseSearchDTO
    {
        public QB_UnPaidInvoiceSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public DateTime? CreateTime_start { get; set; }
        public DateTime? CreateTime_end { get; set; }
        public DateTime? LastUpdatedTime_start { get; set; }
        public DateTime? LastUpdatedTime_end { get; set; }
        public long CustomerCode { get; set; }

        /// <summary>
        /// Defaults to false because the constructor does not set it.
        /// </summary>
        public bool ExcludeFullyPaid { get; set; }
    }
}
