/*
 * Holds transaction filters (company, number, customer, id and a create-date range) plus flags
 * naming related records to include, all set through properties.
 */
using System;

namespace EntityServices.DTO;

public class TransactionSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public string TransactionNumber { get; set; }
    public long CustomerCode { get; set; }
    /// <summary>
    /// Both bounds are nullable, so either one can be left unset.
    /// </summary>
    public DateTime? CreateDate_start { get; set; }
    public DateTime? CreateDate_end { get; set; }
    public long TransactionId { get; set; }
    /// <summary>
    /// Each IncludeSpan flag defaults to false and must be set explicitly.
    /// </summary>
    public bool IncludeSpan_TransactionDetail { get; set; }
    public bool IncludeSpan_ReceiptTender { get; set; }
    public bool IncludeSpan_Customer { get; set; }
    public bool IncludeSpan_Cashier { get; set; }
    public bool IncludeSpan_TransactionAddress { get; set; }
    public bool IncludeSpan_TransactionShippingDetail { get; set; }
    public bool IncludeSpan_WorkOrder { get; set; }
    public TransactionSearchDTO() { }
}
