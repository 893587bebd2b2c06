/*
 * Six SMS message kinds, valued 0 to 5 in declared order.
 */
namespace EntityServices.Enums
{
public enum SmsMessageTypeEnum
{
    Generic,
    ReadyForPickup,
    ReadyToShip,
    OrderComplete,
    NeedContact,
    Text,
}
}
