/*
 * The constructor fixes the company code and the inventory group id and sets a nullable modify
 * date; NonReturnable, Sku, SkuExtended and AllowOnTransfer remain settable.
 */
using System;

namespace EntityServices.DTO
{
  public class viewUomQtyProductDetailSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// A null modifyDate is stored as it is, and ModifyDate stays publicly settable.
    /// </summary>
    public viewUomQtyProductDetailSearchDTO(long companyCode, long invGroupId, DateTime? modifyDate)
    {
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
        ModifyDate = modifyDate;
    }
    public long CompanyCode { get; private set; }
    public long InvGroupId { get; private set; }
    public bool? NonReturnable { get; set; }
    public string Sku { get; set; }
    public string SkuExtended { get; set; }
    public DateTime? ModifyDate { get; set; }
    public bool AllowOnTransfer { get; set; }
  }
}
