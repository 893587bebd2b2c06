/*
 * Holds a PO_Id fixed at construction plus a settable company code, nullable date range, season
 * code and reference number.
 */
using System;

namespace EntityServices.DTO;

public class viewPurchaseOrderFullDetailSearchDTO : BaseSearchDTO
{
    public viewPurchaseOrderFullDetailSearchDTO(long po_id)
    {
        PO_Id = po_id;
    }
    public long PO_Id { get; private set; }
    public long CompanyCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string? SeasonCode { get; set; }
    public string? ReferenceNumber { get; set; }
}
