/*
 * Holds a company code and nullable request-date and ship-date ranges, all settable after
 * parameterless construction.
 */
using System;

namespace EntityServices.DTO;

public class viewTransferFullDetailSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public DateTime? RequestDate_Start { get; set; }
    public DateTime? RequestDate_End { get; set; }
    public DateTime? ShipDate_Start { get; set; }
    public DateTime? ShipDate_End { get; set; }
    public viewTransferFullDetailSearchDTO() { }
}
