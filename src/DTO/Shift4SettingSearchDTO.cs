/*
 * Carries only a company code, which is passed in and assigned by the constructor.
 */
namespace EntityServices.DTO
{
    public class Shift4SettingSearchDTO : BaseSearchDTO
    {
        public Shift4SettingSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
