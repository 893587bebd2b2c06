/*
 * Holds a company code, transaction type and status strings, and non-nullable start and end dates.
 */
using System;

namespace EntityServices.DTO
{
    public class procTransDiscGrpByStoreDeptSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The short parameter names type and status map to TransactionType and TransactionStatus
        /// in that order. Swapping the two string arguments still compiles.
        /// </summary>
        public procTransDiscGrpByStoreDeptSearchDTO(long companyCode,string type, string status, DateTime startDate, DateTime endDate)
        {
            CompanyCode = companyCode;
            TransactionType = type;
            TransactionStatus = status;
            StartDate = startDate;
            EndDate = endDate;
        }
        public long CompanyCode { get; set; }
        public string TransactionType { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
