namespace EntityServices.DTO
{
    public class WorkOrderSearchDTO : BaseSearchDTO
    {
    }
}
