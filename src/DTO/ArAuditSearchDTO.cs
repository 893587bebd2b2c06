namespace EntityServices.DTO
{
    public class ArAuditSearchDTO : BaseSearchDTO
    {
    }
}
