namespace EntityServices.DTO
{
    public class CustomerCompanySearchDTO : BaseSearchDTO
    {
    }
}
