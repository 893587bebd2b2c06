/*
 * Search values for vendors by company code, vendor code or company name, with an IdeaBlade
 * EntityQueryOp carried alongside CompanyName.
 */
using IdeaBlade.Persistence;

namespace EntityServices.DTO
{
    public class VendorSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public EntityQueryOp CompanyNameOp { get; set; }
        public long VendorCode { get; set; }
    }
}
