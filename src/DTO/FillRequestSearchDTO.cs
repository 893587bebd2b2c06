namespace EntityServices.DTO
{
    public class FillRequestSearchDTO : BaseSearchDTO
    {
    }
}
