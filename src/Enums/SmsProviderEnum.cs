/*
 * SMS provider choice; Disabled is zero, so an unset value is Disabled.
 */
namespace EntityServices.Enums
{
public enum SmsProviderEnum
{
    Disabled,
    Twilio,
    Sakari
}
}
