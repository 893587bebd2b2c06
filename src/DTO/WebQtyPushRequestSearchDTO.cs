namespace EntityServices.DTO
{
    public class WebQtyPushRequestSearchDTO : BaseSearchDTO
    {
    }
}
