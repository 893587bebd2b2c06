/*
 * Add is 0 and the default; Subtract is 1.
 */
namespace EntityServices.Enums
{
public enum OperatorEnum
{
    Add,
    Subtract,
}
}
