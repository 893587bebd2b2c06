namespace EntityServices.DTO
{
    public class viewStoreCreditAuditSearchDTO : BaseSearchDTO
    {
    }
}
