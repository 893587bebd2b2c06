/*
 * Names actions for serial-number tracking, from receiving and linking through allocation to carts
 * and orders, sale, return, transfer, RMA, defect and loss. The values are readable phrases that
 * often differ from the field names; AllocatedSalesOrder holds "Allocated For Sales Order", so
 * comparisons must use the value.
 */
namespace EntityServices.Constants
{
    public class SerialNumberActionTypeConstants
    {
        public const string LinkSerialNumberToProduct = "Link SerialNumber to Product";
        /// <summary>
        /// Allocation to a cart and removal from it are separate entries, so taking an item back
        /// out of a cart is its own action.
        /// </summary>
        public const string AllocatedToCustomerCart = "Allocated To Customers Cart";
        public const string RemovedFromCustomerCart = "Removed From Customers Cart";
        public const string AllocatedSalesOrder = "Allocated For Sales Order";
        public const string AllocatedTransfer = "Allocated For Transfer";
        public const string AllocatedWebOrder = "Allocated For Web Order";
        public const string AllocatedWorkOrder = "Allocated For Work Order";
        public const string Received = "Received";
        public const string Returned = "Returned";
        public const string Sold = "Sold";
        public const string Held = "Held";
        public const string LinkingToTransactionDetail = "Linking to TransactionDetail";
        public const string UpdatedSerialNumberSN = "Updated Serial Number SN";
        public const string TransferReceive = "Transfer Received";
        public const string TransferShip = "Transfer Ship";
        public const string AddedToRMA = "Added To RMA";
        public const string MarkedDefective = "Marked Defective";
        public const string MarkedLost = "Marked Lost";
    }
}
