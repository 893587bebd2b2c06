namespace EntityServices.DTO
{
    public class WorkstationPrinterLayoutSearchDTO : BaseSearchDTO
    {
    }
}
