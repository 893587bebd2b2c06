/*
 * Holds search criteria for serial number audit entries; the constructor requires a company code.
 */
using System;

namespace EntityServices.DTO
{
    public class SerialNumberAuditSearchDTO : BaseSearchDTO
    {
        // ctor
        public SerialNumberAuditSearchDTO(long companyCode)
        {
            this.CompanyCode = companyCode;

        } // eo ctor


        #region Properties
        public long CompanyCode { get; set; }
        public string SerialNumber { get; set; }
        public string ActionType { get; set; }
        /// <summary>
        /// Both timestamp bounds are nullable, so either end of the range can be left open.
        /// </summary>
        public DateTime? ActionTimeStamp_Start { get; set; }
        public DateTime? ActionTimeStamp_End { get; set; }
        /// <summary>
        /// These ids are non-nullable, so an unset id reads as 0 rather than null, unlike the
        /// timestamp bounds.
        /// </summary>
        public long InvGroupId { get; set; }
        public long EmployeeId { get; set; }
        public long TransactionDetailId { get; set; }
        #endregion Properties



    } // SerialNumberAuditSearchDTO
}
