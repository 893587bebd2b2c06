/*
 * IGNORE is 0 and the default, WARN is 1 and BLOCK is 2.
 */
namespace EntityServices.Enums
{
public enum NullActionEnum
{
    IGNORE,
    WARN,
    BLOCK,
}
}
