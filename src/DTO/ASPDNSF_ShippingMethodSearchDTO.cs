/*
 * Search values for shipping methods, adding only a company code to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
    public class ASPDNSF_ShippingMethodSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
    }
}
