/*
 * Four audit choices valued 0 to 3; unset defaults to None.
 */
namespace EntityServices.Enums
{
public enum TransactionAuditOptionEnum
{
    None,
    LogSales,
    LogSalesOrders,
    LogBoth
}
}
