/*
 * Three item removal options, valued 0 to 2 in declared order.
 */
namespace EntityServices.Enums
{
public enum SO_WithDepositPrefEnum
{
    AllowItemRemoval,
    BlockItemRemoval,
    AddNegativeItem,
}
}
