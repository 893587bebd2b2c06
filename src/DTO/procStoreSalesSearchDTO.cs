/*
 * Holds a company code, a transaction status and a start and end date, all taken by the
 * constructor. Unlike the nullable ranges elsewhere, both dates are non-nullable and always carry
 * a value.
 */
using System;

namespace EntityServices.DTO
{
    public class procStoreSalesSearchDTO : BaseSearchDTO
    {
        public procStoreSalesSearchDTO(long companyCode, string transactionStatus, DateTime startDate, DateTime endDate)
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
