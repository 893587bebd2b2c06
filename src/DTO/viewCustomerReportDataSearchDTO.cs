/*
 * Search values for viewCustomerReportData, adding only a PositiveStoreCreditOnly flag.
 */
namespace EntityServices.DTO
{
    public class viewCustomerReportDataSearchDTO : BaseSearchDTO
    {
        public bool PositiveStoreCreditOnly { get; set; }
    }
}
