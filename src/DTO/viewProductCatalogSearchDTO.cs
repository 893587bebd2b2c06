/*
 * Holds product catalog filters and derives SelectedFilterCount, the number of those filters that
 * carry a value.
 */
using System;

namespace EntityServices.DTO;

public class viewProductCatalogSearchDTO : BaseSearchDTO
{
    public viewProductCatalogSearchDTO() { }
    public long CompanyCode { get; set; }
    public bool? IsWebItem { get; set; }
    public string? Sku { get; set; }
    public string? SkuExtended { get; set; }
    public string? DescriptionContains { get; set; }
    public long? DepartmentCode { get; set; }
    public string? Size1 { get; set; }
    public string? Size2 { get; set; }
    public string? Color { get; set; }
    public long CategoryCode { get; set; }
    public long SubCategoryId { get; set; }
    public string? PrimaryVendor { get; set; }
    public string? Brand { get; set; }
    public bool? IsFlashItem { get; set; }
    /// <summary>
    /// Counts eleven filters: a string counts when it is not null or whitespace, and a code or id
    /// counts when it is above zero. IsWebItem, IsFlashItem, ExcludeId, ExcludeCaseProducts and
    /// CompanyCode are never counted. Example: Sku "A1", Color " " and CategoryCode 5 give 2.
    /// </summary>
    public int SelectedFilterCount
    {
        get
        {
            var intReturn = 0;
            if (!String.IsNullOrWhiteSpace(Sku)) intReturn++;
            if (!String.IsNullOrWhiteSpace(SkuExtended)) intReturn++;
            if (!String.IsNullOrWhiteSpace(DescriptionContains)) intReturn++;
            if (!String.IsNullOrWhiteSpace(Size1)) intReturn++;
            if (!String.IsNullOrWhiteSpace(Size2)) intReturn++;
            if (!String.IsNullOrWhiteSpace(Color)) intReturn++;
            // A null DepartmentCode compares as false under the lifted comparison, so it is not
            // counted.
            if (DepartmentCode > 0) intReturn++;
            if (CategoryCode > 0) intReturn++;
            if (SubCategoryId > 0) intReturn++;
            if (!String.IsNullOrWhiteSpace(PrimaryVendor)) intReturn++;
            if (!String.IsNullOrWhiteSpace(Brand)) intReturn++;
            return intReturn;
        }
    }
    public long ExcludeId { get; set; }
    public bool ExcludeCaseProducts { get; set; }
}
