/*
 * Adds company, department and category codes, a category name and an excluded id to
 * BaseSearchDTO.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
    public class CategorySearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The single name argument fills both DisplayName and CategoryName, while CategoryCode and
        /// ExcludeId stay 0 until they are set.
        /// </summary>
        public CategorySearchDTO(long companyCode, string name, long departmentCode) 
        {
            CompanyCode = companyCode;
            DepartmentCode = departmentCode;
            DisplayName = name;
            CategoryName = name;
        }
     
        public long CompanyCode { get; set; }
        public long DepartmentCode { get; set; }
        public long CategoryCode { get; set; }
        public string CategoryName { get; set; }

        public long ExcludeId { get; set; }
    }
}
