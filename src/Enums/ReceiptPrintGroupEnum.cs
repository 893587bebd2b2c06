/*
 * A single named value, LineItemCustomer, equal to 0 and the enum's default.
 */
namespace EntityServices.Enums
{
public enum ReceiptPrintGroupEnum
{
    LineItemCustomer,
}
}
