/*
 * Implements IDataTransmissionObject directly, so no retry or paging defaults apply; it holds a
 * company code, workstation and InvGroupIdId ids, and SeasonCode, ReferenceNumber and PONumber
 * strings.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
  public class PurchaseOrderSearchDTO : IDataTransmissionObject
  {
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public long CompanyCode { get; set; }
    public string DisplayName { get; set; }
    public long WorkstationId { get; set; }
    public long InvGroupIdId { get; set; }
    public string SeasonCode { get; set; }
    public string ReferenceNumber { get; set; }
    public string PONumber { get; set; }
  }
}
