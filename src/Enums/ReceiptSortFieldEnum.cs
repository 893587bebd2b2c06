/*
 * Sequence is 0 and the default, then Sku 1, Skuextended 2, Description 3 and Notes 4.
 */
namespace EntityServices.Enums
{
public enum ReceiptSortFieldEnum
{
    Sequence,
    Sku,
    Skuextended,
    Description,
    Notes,
}
}
