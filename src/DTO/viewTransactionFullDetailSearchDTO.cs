/*
 * Holds transaction detail filters around a company code from the constructor, including date
 * ranges, status and type lists, and product and workstation ids.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO;

public class viewTransactionFullDetailSearchDTO : BaseSearchDTO
{
    public viewTransactionFullDetailSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
    }
    public long CompanyCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool CustomerRequired { get; set; }
    /// <summary>
    /// TransactionStatuses stays null until set, whereas TransactionTypes and TransactionTypeIds
    /// start as empty lists.
    /// </summary>
    public List<string>? TransactionStatuses { get; set; }
    public List<string> TransactionTypes { get; set; } = new List<string>();
    public List<long> TransactionTypeIds { get; set; } = new List<long>();
    public long WorkstationId { get; set; }

    /// <summary>
    /// FilterDate_start and FilterDate_end are nullable, so either bound can be left unset.
    /// </summary>
    public DateTime? FilterDate_start { get; set; }
    public DateTime? FilterDate_end { get; set; }
    public long TransactionId { get; set; } = 0;
    public long ProductId { get; set; }
    public long InvGroupId { get; set; }
    public bool ExcludeVoided { get; set; }
}
