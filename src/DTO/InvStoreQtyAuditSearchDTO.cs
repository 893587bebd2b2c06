/*
 * Adds inventory group, store quantity and quantity type ids, DocType and QuantityType strings,
 * nullable CreateDate_GE and CreateDate_LE dates, and a nullable Increment flag to BaseSearchDTO.
 */
using System;

namespace EntityServices.DTO
{
  public class InvStoreQtyAuditSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// invStoreQtyId defaults to 0, and CompanyCode stays 0 until a caller sets it.
    /// </summary>
    public InvStoreQtyAuditSearchDTO(long invGroupId, long invStoreQtyId = 0)
    {
        InvGroupId = invGroupId;        
        InvStoreQtyId = invStoreQtyId;
    }
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    public long InvStoreQtyId { get; set; }
    public string DocType { get; set; }
    public string QuantityType { get; set; }
    public long QtyTypeId { get; set; }
    public DateTime? CreateDate_GE { get; set; }
    public DateTime? CreateDate_LE{ get; set; }
    public bool? Increment { get; set; }
  }
}
