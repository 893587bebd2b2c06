/*
 * Adds a nullable modify date and a work order id to BaseSearchDTO.
 */
using System;

namespace EntityServices.DTO
{
    public class WorkOrderImageSearchDTO : BaseSearchDTO
    {
        public DateTime? ModifyDate { get; set; }
        public long WorkOrderId { get; set; }
    }
}
