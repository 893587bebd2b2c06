namespace EntityServices.DTO
{
    public class VendorSearchDTO : BaseSearchDTO
    {
    }
}
