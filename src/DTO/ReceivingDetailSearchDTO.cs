/*
 * The company code and an optional inventory group id are fixed at construction, while the
 * receiving number and the product id stay settable.
 */
namespace EntityServices.DTO
{
  public class ReceivingDetailSearchDTO : BaseSearchDTO
  {
    public ReceivingDetailSearchDTO(long companyCode, long? invGroupId = null)
    {
        CompanyCode = companyCode;
        // When no group is passed, InvGroupId stays null.
        if (invGroupId != null)
        {
            InvGroupId = invGroupId;
        }
    }

    public long CompanyCode { get; private set; }
    public long? InvGroupId { get; private set; }
    public string ReceivingNum { get; set; }
    public long ProductId { get; set; }
  }
}
