/*
 * Holds a company code and an optional creation-date range whose ends stay null unless assigned.
 */
using System;

namespace EntityServices.DTO
{
    public class QB_ErrorLogSearchDTO : BaseSearchDTO
    {
        public QB_ErrorLogSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public DateTime? CreateDate_Start { get; set; }
        public DateTime? CreateDate_End { get; set; }
    }
}
