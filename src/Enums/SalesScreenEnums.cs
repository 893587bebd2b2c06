/*
 * Three screen layouts, valued 0 to 2 in declared order.
 */
namespace EntityServices.Enums
{
public enum SalesScreenEnums
{
    Classic,
    Modern,
    Kiosk
}
}
