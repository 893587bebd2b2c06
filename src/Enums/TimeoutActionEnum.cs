/*
 * Three timeout actions; an unset value defaults to NoAction at zero.
 */
namespace EntityServices.Enums
{
public enum TimeoutActionEnum
{
    NoAction,
    VoidProcess,
    PlaceOnHold
}
}
