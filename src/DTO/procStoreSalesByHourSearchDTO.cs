/*
 * Takes every value in one constructor call: company code, group id, transaction status string,
 * and a non-nullable start and end date, all kept as settable properties.
 */
using System;

namespace EntityServices.DTO
{
    public class procStoreSalesByHourSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Here the status comes before the dates, unlike
        /// procTopEmployeesInInvGroupBySalesSearchDTO, where it follows them, so check positional
        /// arguments.
        /// </summary>
        public procStoreSalesByHourSearchDTO(long companyCode, long invGroupId,string transactionStatus, DateTime startDate, DateTime endDate)
        {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            TransactionStatus = transactionStatus;
            StartDate = startDate;
            EndDate = endDate;
        }
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
