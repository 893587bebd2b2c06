namespace EntityServices.DTO
{
    public class viewXOutTenderSearchDTO : BaseSearchDTO
    {
    }
}
