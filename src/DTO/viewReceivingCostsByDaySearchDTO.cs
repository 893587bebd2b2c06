/*
 * Holds receiving-cost filters, either left empty by the parameterless constructor or seeded with
 * product id, InvGroupId and a search date.
 */
using System;

namespace EntityServices.DTO;

public class viewReceivingCostsByDaySearchDTO : BaseSearchDTO
{
    /// <summary>
    /// Leaves SearchDateTime at DateTime's default minimum value, since it is not nullable.
    /// </summary>
    public viewReceivingCostsByDaySearchDTO() { }
    public viewReceivingCostsByDaySearchDTO(long productId, long invGroupId, DateTime searchDateTime) 
    {
        ProductId = productId;
        InvGroupId = invGroupId;
        SearchDateTime = searchDateTime;
    }
    public long CompanyCode { get; set; }
    public long ProductId { get; set; }
    public long InvGroupId { get; set; }
    public DateTime SearchDateTime { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
