/*
 * Adds a company code, nullable sending and receiving inventory group, workstation and employee
 * ids, and a nullable modify date to BaseSearchDTO; each nullable field stays null until it is
 * set.
 */
using System;

namespace EntityServices.DTO
{
  public class NotificationSearchDTO : BaseSearchDTO
  {
       public long CompanyCode { get; set; }
       
       public long? SendingInvGroupId { get; set; }
       
       public long? ReceivingInvGroupId { get; set; }
       
       public long? SendingWorkstationId { get; set; }
       
       public long? ReceivingWorkstationId { get; set; }
       
       public long? ReceivingEmployeeId { get; set; }
       
       public long? SendingEmployeeId { get; set; }
       
       public DateTime? ModifyDate { get; set; } 
  }
}
