/*
 * Holds a nullable payment timestamp range, a nullable processed flag, and company and receiving
 * ids that are explicitly initialised to zero.
 */
using System;

namespace EntityServices.DTO
{
    public class ReceivingPaymentSearchDTO : BaseSearchDTO
    {
        public DateTime? PaymentTimeStamp_start { get; set; }
        public DateTime? PaymentTimeStamp_end { get; set; }
        public bool? QbProcessed { get; set; } 



        //General Criteria
        public long CompanyCode { get; set; } = 0;
        public long ReceivingId { get; set; } = 0;
    }
}
