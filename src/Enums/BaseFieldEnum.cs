/*
 * Two named values: AverageCost is 0 and CatalogPrice is 1.
 */
namespace EntityServices.Enums
{
public enum BaseFieldEnum
{
    AverageCost,
    CatalogPrice,
}
}
