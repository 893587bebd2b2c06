/*
 * Holds a company code set by the constructor and an item type string that starts null.
 */
namespace EntityServices.DTO
{
    public class QB_ItemMasterSearchDTO : BaseSearchDTO
    {
        public QB_ItemMasterSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public string ItemType { get; set; }
    }
}
