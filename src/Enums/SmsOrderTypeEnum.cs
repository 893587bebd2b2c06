/*
 * Four SMS order scopes, with AllOrders last at value 3.
 */
namespace EntityServices.Enums
{
public enum SmsOrderTypeEnum
{
    Sales,
    SalesOrder,
    WorkOrder,
    AllOrders,
}
}
