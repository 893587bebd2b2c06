/*
 * Holds product sales filters: a company code from the constructor plus settable date ranges,
 * store, product, and transaction status and type lists.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO;

public class viewProductSalesSearchDTO : BaseSearchDTO
{
    public viewProductSalesSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
        // Starts TransactionStatusList empty so it is non-null after construction, while
        // TransactionTypeList stays null until assigned.
        TransactionStatusList = new List<string>();
        RetrieveShippedItemsOnly = false;
    }
    public long CompanyCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public long InvGroupId { get; set; }
    public long ProductId { get; set; }
    public string StoreName { get; set; }
    public List<string> TransactionStatusList { get; set; }
    public List<string>? TransactionTypeList { get; set; }
    public bool RetrieveShippedItemsOnly { get; set; }
    /// <summary>
    /// The shipped, create-date and start-date pairs are each nullable, so either bound can be left
    /// unset.
    /// </summary>
    public DateTime? ShippedStartDate { get; set; }
    public DateTime? ShippedEndDate { get; set; }
    public DateTime? CreateDate_Start { get; set; }
    public DateTime? CreateDate_End { get; set; }
    public DateTime? StartDate_start { get; set; }
    public DateTime? StartDate_end { get; set; }
}
