/*
 * Search values for manufacturers by company code, GUID, numeric id or name; unset strings stay
 * null and numbers stay 0.
 */
namespace EntityServices.DTO
{
    public class ASPDNSF_ManufacturerSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public string ManufacturerGUID { get; set; }
        public int ManufacturerId { get; set; }
        public string Name { get; set; }
    }
}
