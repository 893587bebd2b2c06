namespace EntityServices.Enums
{
/// <summary>
/// Transaction type ids as stored in TransactionTypeId. Sale (1) and Estimate (7) follow the ids
/// the receipt code maps (ReceiptPrintUtil, TransactionViewModel); no caller shows Receiving's id.
/// </summary>
public enum TransactionTypeEnum
{
    Sale = 1,
    Estimate = 7,
    Receiving,
}
}
