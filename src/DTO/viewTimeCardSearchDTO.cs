namespace EntityServices.DTO
{
    public class viewTimeCardSearchDTO : BaseSearchDTO
    {
    }
}
