namespace EntityServices.DTO
{
    public class procGetStyleBySkuAndInvGroupSearchDTO : BaseSearchDTO
    {
    }
}
