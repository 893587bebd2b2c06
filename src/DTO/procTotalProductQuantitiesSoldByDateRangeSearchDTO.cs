/*
 * Holds a company code, dates, a status and a Top count that only this class can assign, so the
 * criteria cannot be changed from outside once built.
 */
using System;

namespace EntityServices.DTO
{
    public class procTotalProductQuantitiesSoldByDateRangeSearchDTO : BaseSearchDTO
    {
        public procTotalProductQuantitiesSoldByDateRangeSearchDTO(
            long companyCode,
            DateTime startDate,
            DateTime endDate,
            string transactionStatus,
            int top
            )
        {
            CompanyCode = companyCode;
            StartDate = startDate;
            EndDate = endDate;
            TransactionStatus = transactionStatus;
            Top = top;
        }

        /// <summary>
        /// Get-only, so it can be assigned only in this class's constructor, not by the derived
        /// class.
        /// </summary>
        public long CompanyCode { get; }
        /// <summary>
        /// The private setter lets code inside this class change the dates later, which the
        /// get-only members do not allow.
        /// </summary>
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public string TransactionStatus { get; }
        public int Top { get; }
    }
}
