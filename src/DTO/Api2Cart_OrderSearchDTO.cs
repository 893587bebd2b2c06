/*
 * Search values for orders: a company code and an OnlyUnassigned flag that defaults to false.
 */
namespace EntityServices.DTO
{
    public class Api2Cart_OrderSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public bool OnlyUnassigned { get; set; }
    }
}
