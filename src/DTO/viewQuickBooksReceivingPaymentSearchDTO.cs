/*
 * Search criteria with no company code: a nullable PaymentTimeStamp range and a nullable
 * QbProcessed flag, all null on a new instance.
 */
using System;

namespace EntityServices.DTO {
    public class viewQuickBooksReceivingPaymentSearchDTO : BaseSearchDTO {

        public DateTime? PaymentTimeStamp_start { get; set; }
        public DateTime? PaymentTimeStamp_end { get; set; }
        public bool? QbProcessed { get; set; }

        public viewQuickBooksReceivingPaymentSearchDTO() {
        }
    }
}
