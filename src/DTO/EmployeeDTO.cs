/*
 * Adds a company code and an employee id to BaseSearchDTO's inherited fields.
 */
namespace EntityServices.DTO
{
    public class EmployeeDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long EmployeeId {  get; set; }
    }
}
