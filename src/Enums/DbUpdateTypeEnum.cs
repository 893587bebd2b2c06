/*
 * An enum with no named members; a variable of it defaults to 0.
 */
namespace EntityServices.Enums
{
public enum DbUpdateTypeEnum
{
}
}
