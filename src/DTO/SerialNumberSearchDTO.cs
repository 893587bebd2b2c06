/*
 * Adds a serial number string, company, inventory group, product and transaction detail ids, and
 * nullable flags for sold, in-transit, defective and lost states and for allocation to a sales
 * order, transfer, layaway or web order.
 */
namespace EntityServices.DTO;

public class SerialNumberSearchDTO : BaseSearchDTO 
{
    public string SerialNumber { get; set; }
    public long CompanyCode { get; set; }   
    public long InvGroupId { get; set; }   
    public long ProductId { get; set; }
    public bool? IsSold { get; set; }
    public bool? InTransit { get; set; }
    public bool? IsAllocatedSalesOrder { get; set; }
    public bool? IsAllocatedTransfer { get; set; }
    public bool? IsAllocatedLayaway { get; set; }
    public bool? IsAllocatedWebOrder { get; set; }
    public long TransactionDetailId { get; set; }
    public bool? IsDefective { get; set; }
    public bool? IsLostItem { get; set; }

}
