/*
 * Holds a company code, a transaction status and non-nullable start and end dates set by the
 * constructor. procTotalStoreSalesByDateRangeSearchDTO extends it with a group id.
 */
using System;

namespace EntityServices.DTO
{
    public class procTotalSalesByDateRangeSearchDTO : BaseSearchDTO
    {
        public procTotalSalesByDateRangeSearchDTO(long companyCode, string transactionStatus, DateTime startDate, DateTime endDate)
        {
            CompanyCode = companyCode;
            TransactionStatus = transactionStatus; 
            StartDate = startDate;
            EndDate = endDate;
        }
        public long CompanyCode { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
