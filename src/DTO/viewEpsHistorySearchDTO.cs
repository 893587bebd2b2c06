namespace EntityServices.DTO
{
    public class viewEpsHistorySearchDTO : BaseSearchDTO
    {
    }
}
