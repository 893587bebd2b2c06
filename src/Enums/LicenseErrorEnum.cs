/*
 * A single named value, NoError, equal to 0 and the enum's default.
 */
namespace EntityServices.Enums
{
public enum LicenseErrorEnum
{
    NoError,
}
}
