namespace EntityServices.DTO
{
    public class viewReceivingFullDetailSearchDTO : BaseSearchDTO
    {
    }
}
