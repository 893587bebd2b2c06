/*
 * Adds company, inventory group, workstation and employee ids, nullable TimeStamp_Start and
 * TimeStamp_End dates, and a list of transaction status strings.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
  public class viewCommissionDetailSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// TransactionStatusList starts as an empty list instead of null.
    /// </summary>
    public viewCommissionDetailSearchDTO()
    {
        TransactionStatusList = [];
    }
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    public long WorkstationId { get; set; }
    public long EmployeeId { get; set; }
    public DateTime? TimeStamp_Start { get; set; }
    public DateTime? TimeStamp_End { get; set; }

    public List<string> TransactionStatusList { get; set; }
  }
}
