namespace EntityServices.DTO
{
    public class CustomerSearchDTO : BaseSearchDTO
    {
    }
}
