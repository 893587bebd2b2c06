namespace EntityServices.DTO
{
    public class viewProductSalesByDateSearchDTO : BaseSearchDTO
    {
    }
}
