/*
 * Holds a company code, InvGroupId and nullable ModifyDate from the constructor, plus optional sku
 * and return filters.
 */
using System;

namespace EntityServices.DTO
{
public class viewInvStoreQtyProductDetailsSearchDTO : BaseSearchDTO
{
    public viewInvStoreQtyProductDetailsSearchDTO(long companyCode, long invGroupId, DateTime? modifyDate)
    {
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
        ModifyDate = modifyDate;
    }
    public long CompanyCode { get; private set; }
    public long InvGroupId { get; private set; }
    public bool? NonReturnable { get; set; }
    public string? Sku { get; set; }
    public string? SkuExtended { get; set; }
    /// <summary>
    /// Unlike the other two constructor values, ModifyDate keeps a public setter.
    /// </summary>
    public DateTime? ModifyDate { get; set; }
    public bool AllowOnTransfer { get; set; }
}
}
