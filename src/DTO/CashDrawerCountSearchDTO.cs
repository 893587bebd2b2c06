/*
 * Search values for cash drawer counts by company code, InvGroup id and workstation id.
 */
namespace EntityServices.DTO
{
    public class CashDrawerCountSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long InvGroupid { get; set; }
        public long WorkstationId { get; set; }
    }
}
