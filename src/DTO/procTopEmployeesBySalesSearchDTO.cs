/*
 * Holds a company code, a transaction status, non-nullable start and end dates and a Top count.
 * Each is set once by the constructor and can be changed afterwards.
 */
using System;

namespace EntityServices.DTO
{
    public class procTopEmployeesBySalesSearchDTO : BaseSearchDTO
    {
        public procTopEmployeesBySalesSearchDTO(long companyCode, string transactionStatus, DateTime startDate, DateTime endDate, int top)
        {
            CompanyCode = companyCode;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
            Top = top;
        }
        public long CompanyCode { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// No bounds are applied here; any int the caller passes is stored.
        /// </summary>
        public int Top { get; set; }
    }
}
