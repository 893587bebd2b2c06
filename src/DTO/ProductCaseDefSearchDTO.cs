/*
 * Holds a company code fixed at construction plus case and unit product ids that start at zero.
 */
namespace EntityServices.DTO
{
    public class ProductCaseDefSearchDTO : BaseSearchDTO
    {
        public ProductCaseDefSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }
        public long CompanyCode { get; set; }
        public long CaseProductId { get; set; }
        public long UnitProductId { get; set; }
    }
}
