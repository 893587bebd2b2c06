/*
 * Holds sync-history criteria: a company code from the constructor, id, type and store strings,
 * nullable creation and sync date ranges, a nullable amount and one exact sync date.
 */
using System;

namespace EntityServices.DTO
{
    public class QB_SyncHistorySearchDTO : BaseSearchDTO
    {
        public QB_SyncHistorySearchDTO(long companyCode)
        {
            CompanyCode =  companyCode;
        }
        public long CompanyCode { get; set; }
        public string PkId { get; set; }
        public string Type { get; set; }
        public DateTime? CreateDate_Start { get; set; }
        public DateTime? CreateDate_End { get; set; }
        public DateTime? SyncDate_Start { get; set; }
        public DateTime? SyncDate_End { get; set; }
        public decimal? SyncAmount { get; set;}
        public string StoreName { get; set; }
        /// <summary>
        /// This value is separate from the SyncDate range properties; all three are independent
        /// nullable values.
        /// </summary>
        public DateTime? SyncDate_exact { get; set; }
    }
}
