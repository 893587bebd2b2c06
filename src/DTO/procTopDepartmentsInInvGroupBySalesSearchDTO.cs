/*
 * Holds a company code, a group id, a transaction status, non-nullable start and end dates and a
 * Top count, all from one constructor.
 */
using System;

namespace EntityServices.DTO
{
    public class procTopDepartmentsInInvGroupBySalesSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The group parameter is named invGroup but is stored in InvGroupId. The arguments follow
        /// the same order as the properties below.
        /// </summary>
        public procTopDepartmentsInInvGroupBySalesSearchDTO( long companyCode, long invGroup, string transactionStatus, DateTime startDate, DateTime endDate, int top)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroup;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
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
