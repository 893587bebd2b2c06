namespace EntityServices.DTO
{
    public class Api2Cart_ProductSearchDTO : BaseSearchDTO
    {
    }
}
