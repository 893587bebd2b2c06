/*
 * Adds company, inventory group, workstation and employee ids, plus nullable TimeStamp_Start and
 * TimeStamp_End dates, to BaseSearchDTO.
 */
using System;

namespace EntityServices.DTO
{
  public class viewCashDrawerCountSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    public long WorkstationId { get; set; }
    public long EmployeeId { get; set; }
    public DateTime? TimeStamp_Start { get; set; }
    public DateTime? TimeStamp_End { get; set; }
  }
}
