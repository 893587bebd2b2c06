/*
 * Four special-order actions; an unset value defaults to NoAction.
 */
namespace EntityServices.Enums
{
public enum SpecialOrderActionEnums
{
    NoAction,
    Prompt,
    FillRequest,
    PurchaseOrder
}
}
