namespace EntityServices.DTO
{
    public class WorkOrderStatusSearchDTO : BaseSearchDTO
    {
    }
}
