namespace EntityServices.DTO
{
    public class FillRequestSoSearchDTO : BaseSearchDTO
    {
    }
}
