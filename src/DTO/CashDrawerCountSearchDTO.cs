namespace EntityServices.DTO
{
    public class CashDrawerCountSearchDTO : BaseSearchDTO
    {
    }
}
