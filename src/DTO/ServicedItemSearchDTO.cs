/*
 * Holds a company code, an id number string, and customer, product and serial number ids, each
 * defaulting to zero or null.
 */
namespace EntityServices.DTO
{
    public class ServicedItemSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }

        public string IdNumber { get; set; }
        public long CustomerCode { get; set; }
        public long ProductId { get; set; }
        public long SerialNumberId { get; set; }
    }
}
