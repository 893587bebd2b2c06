/*
 * Holds only a company code, which stays zero until a caller sets it.
 */
namespace EntityServices.DTO
{
    public class RMASearchDTO : BaseSearchDTO
    {
        public RMASearchDTO()
        {
        }

        public long CompanyCode { get; set; }
    }
}
