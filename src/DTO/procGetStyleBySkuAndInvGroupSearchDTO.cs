/*
 * Search values for procGetStyleBySkuAndInvGroup: an InvGroup id and a Sku.
 */
namespace EntityServices.DTO
{
    public class procGetStyleBySkuAndInvGroupSearchDTO : BaseSearchDTO
    {
        public long InvGroupId { get; set; }
        public string Sku { get; set; }
    }
}
