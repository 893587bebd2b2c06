namespace EntityServices.DTO
{
    public class viewPriceChangeAuditSearchDTO : BaseSearchDTO
    {
    }
}
