/*
 * Search values for viewReceivingFullDetail: only a nullable start and end date.
 */
using System;

namespace EntityServices.DTO
{
    public class viewReceivingFullDetailSearchDTO : BaseSearchDTO
    {
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
    }
}
