/*
 * Holds a company code, a transaction status, non-nullable start and end dates and a Top count.
 * procStoreTopProductSalesSearchDTO builds on it by passing these five values through to this
 * constructor.
 */
using System;

namespace EntityServices.DTO
{
    public class procTopProductSalesSearchDTO : BaseSearchDTO
    {
        public procTopProductSalesSearchDTO(long companyCode, string transactionStatus, DateTime startDate, DateTime endDate, int top)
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
        public int Top { get; set; }
    }
}
