/*
 * DeductOnComplete is 0 and the default, AllocateOnStart is 1 and FillRequestOutOfStock is 2.
 */
namespace EntityServices.Enums
{
public enum SO_InventoryActionEnum
{
    DeductOnComplete,
    AllocateOnStart,
    FillRequestOutOfStock,
}
}
