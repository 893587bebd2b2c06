/*
 * Seven prompt outcomes; NoSelection is the default zero value.
 */
namespace EntityServices.Enums
{
public enum SmsPromptResultEnum
{
    NoSelection,
    SendSmsToCustomer,
    OrderReadyForPickup,
    OrderNeedsContact,
    ReadyToShip,
    OrderComplete,
    ShowHistory
}
}
