/*
 * Adds company and inventory group ids, nullable start and end dates for both StartDate and
 * EndDate, a status list, a nullable IsVoided flag and a transaction type id.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO;

public class viewTransactionSummarySearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    public DateTime? StartDate_start { get; set; }
    public DateTime? StartDate_End { get; set; }
    public DateTime? EndDate_start { get; set; }
    public DateTime? EndDate_End { get; set; }
    /// <summary>
    /// Starts as an empty list, so it is not null on a new instance.
    /// </summary>
    public List<string> StatusList { get; set; } = [];
    public bool? IsVoided { get; set; }
    public int TransactionTypeId { get; set; }
}
