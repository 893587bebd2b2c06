/*
 * Holds sub-category filters, built either from a name or from a company code with an optional
 * category code and description.
 */
namespace EntityServices.DTO;

public class SubCategorySearchDTO : BaseSearchDTO
{
    /// <summary>
    /// Copies the name into SubCategoryName and the inherited DisplayName; both codes stay zero or
    /// null.
    /// </summary>
    public SubCategorySearchDTO(string name)
    {
        SubCategoryName = name;
        DisplayName = name;
    }
    /// <summary>
    /// Omitting description leaves SubCategoryName as an empty string, not null.
    /// </summary>
    public SubCategorySearchDTO(long companyCode, long? categoryCode, string description = "") 
    {
        CompanyCode = companyCode;
        SubCategoryName = description;
        CategoryCode = categoryCode;
    }
    public long CompanyCode { get; set; }
    public long? CategoryCode { get; set; }
    public long SubCategoryId { get; set; }
    public string SubCategoryName { get; set; }
    public long ExcludeId { get; set; }
}
