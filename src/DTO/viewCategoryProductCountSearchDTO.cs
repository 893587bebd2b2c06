/*
 * Search values for viewCategoryProductCount, adding only a category code.
 */
namespace EntityServices.DTO
{
    public class viewCategoryProductCountSearchDTO : BaseSearchDTO
    {
        public long CategoryCode { get; set; }
    }
}
