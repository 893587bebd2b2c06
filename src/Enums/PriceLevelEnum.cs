/*
 * Numbering starts at 1, so PriceLevel1 through PriceLevel5 are 1 to 5 and 0 has no name.
 */
namespace EntityServices.Enums
{
public enum PriceLevelEnum
{
    PriceLevel1 = 1,
    PriceLevel2,
    PriceLevel3,
    PriceLevel4,
    PriceLevel5,
}
}
