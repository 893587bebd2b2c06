/*
 * Receipt-print search criteria: a transaction id plus SpanDetails and SpanTenders flags, both
 * false unless set.
 */
using System;
using System.Web;

namespace EntityServices.DTO
{
    public class viewPrintReceiptSearchDTO : BaseSearchDTO
    {
        public Int64 TransactionId { get; set; }
        public Boolean SpanDetails { get; set; }
        public Boolean SpanTenders { get; set; }
    }
}
