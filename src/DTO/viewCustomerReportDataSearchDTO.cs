namespace EntityServices.DTO
{
    public class viewCustomerReportDataSearchDTO : BaseSearchDTO
    {
    }
}
