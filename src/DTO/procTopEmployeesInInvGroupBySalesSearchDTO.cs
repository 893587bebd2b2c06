/*
 * Holds a company code, a group id, a transaction status, non-nullable dates and a Top count from
 * one constructor call.
 */
using System;

namespace EntityServices.DTO
{
    public class procTopEmployeesInInvGroupBySalesSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Takes the dates before the status string. That string arrives as the parameter complete
        /// and is stored in TransactionStatus.
        /// </summary>
        public procTopEmployeesInInvGroupBySalesSearchDTO(long companyCode, long invGroupId, DateTime startDate, DateTime endDate, string complete, int top)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            StartDate = startDate;
            EndDate = endDate;
            TransactionStatus = complete;
            Top = top;
        }
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Top { get; set; }
    }
}
