/*
 * Daily summary search criteria whose company code is set at construction, with date bounds left
 * null until assigned.
 */
using System;

namespace EntityServices.DTO
{
    public class viewQuickBooksStoreDailySummarySearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// With no parameterless constructor, every instance is built with a company code.
        /// </summary>
        public viewQuickBooksStoreDailySummarySearchDTO(Int64 companyCode)
        {
            this.CompanyCode = companyCode;
        }

        public Int64 CompanyCode { get; set; }
        public DateTime? DateRangeStart { get; set; }
        public DateTime? DateRangeStart_GT { get; set; }
        public DateTime? DateRangeEnd { get; set; }
    }
}
