/*
 * Ledger contract writing transactions, receivings, transfers and purchase orders as keyed
 * strings, with one Recover method per kind returning string lists, plus a delete also returning a
 * list.
 */
using System.Collections.Generic;

namespace EntityServices.Interfaces
{
public interface ILedgerService
{
    void WriteTransaction(string key, string transaction);
    void WriteReceiving(string key, string receiving);
    void WriteTransfer(string key, string transfer);
    void WritePurchaseOrder(string key, string purchaseOrder);
    List<string> RecoverTransactions();
    List<string> RecoverReceiving();
    List<string> RecoverTransfers();
    List<string> RecoverPurchaseOrders();
    List<string> DangerouslyDeleteLedger();
}
}
