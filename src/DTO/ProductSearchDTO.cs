namespace EntityServices.DTO
{
    public class ProductSearchDTO : BaseSearchDTO
    {
    }
}
