namespace EntityServices.DTO
{
    public class InvGroupDTO : BaseSearchDTO
    {
    }
}
