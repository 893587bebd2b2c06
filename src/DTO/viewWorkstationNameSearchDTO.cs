namespace EntityServices.DTO
{
    public class viewWorkstationNameSearchDTO : BaseSearchDTO
    {
    }
}
