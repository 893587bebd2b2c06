/*
 * None is set to -1, so Advanced is 0, Simple 1 and SelectOnSales 2.
 */
namespace EntityServices.Enums
{
public enum DiscountUIEnum
{
    None = -1,
    Advanced,
    Simple,
    SelectOnSales,
}
}
