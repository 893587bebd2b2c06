/*
 * NoAction is 0 and FillRequest is set to 2, so the value 1 has no name.
 */
namespace EntityServices.Enums
{
public enum SOFillActionEnum
{
    NoAction,
    FillRequest = 2,
}
}
