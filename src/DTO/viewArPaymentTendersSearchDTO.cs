/*
 * Holds a company code and an optional tender timestamp range; each value stays zero or null until
 * assigned.
 */
using System;

namespace EntityServices.DTO
{
    public class viewArPaymentTendersSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }

        public DateTime? TenderTimeStamp_start { get; set; }
        public DateTime? TenderTimeStamp_end { get; set; }

        public viewArPaymentTendersSearchDTO()
        {
        }
    }
}
