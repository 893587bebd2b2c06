namespace EntityServices.DTO
{
    public class viewFillRequestSoSearchDTO : BaseSearchDTO
    {
    }
}
