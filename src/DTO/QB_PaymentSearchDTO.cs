/*
 * Holds a company code set by the constructor and a nullable creation-date start and end, both
 * null until assigned.
 */
using System;

namespace EntityServices.DTO
{
    public class QB_PaymentSearchDTO : BaseSearchDTO
    {
        public QB_PaymentSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public DateTime? CreateDate_start { get; set; }
        public DateTime? CreateDate_end { get; set; }
    }
}
