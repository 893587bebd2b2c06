/*
 * The company code and the inventory group id are required, while the PO id and number are
 * optional and become fixed after construction.
 */
namespace EntityServices.DTO;

public class ReceivingSearchDTO : BaseSearchDTO
{
    public ReceivingSearchDTO(long companyCode, long invGroupId, long poId = 0, string poNumber = "")
    {
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
        POId = poId;
        PONumber = poNumber;
    }
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    /// <summary>
    /// These initializers run before the constructor body, which then overwrites them with its
    /// arguments; those arguments default to the same values.
    /// </summary>
    public long POId { get; private set; } = 0;
    public string PONumber { get; private set; } = "";
}
