namespace EntityServices.DTO
{
    public class viewProductOrderedByDateSearchDTO : BaseSearchDTO
    {
    }
}
