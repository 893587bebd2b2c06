/*
 * Holds optional Sku and SkuExtended values, both null until set.
 */
namespace EntityServices.DTO;

public class viewProductMinMaxSearchDTO : BaseSearchDTO
{
    public string? Sku { get; set; }
    public string? SkuExtended { get; set; }
    public viewProductMinMaxSearchDTO() { }
}
