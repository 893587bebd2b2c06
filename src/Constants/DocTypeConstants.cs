/*
 * Holds the document type names as compile-time string constants, so code can compare or store a
 * type by constant instead of retyping its text.
 */
namespace EntityServices.Constants
{
    public class DocTypeConstants
    {
        public const string SALES = "Sales";
        public const string RETURN = "Return";
        public const string EXCHANGE = "Exchange";
        public const string TRANSFER = "Transfer";
        public const string SALES_ORDER = "Sales Order";
        public const string PURCHASE_ORDER = "Purchase Order";
        public const string WORK_ORDER = "Work Order";
        public const string RECEIVING = "Receiving";
        public const string SERVICE_ORDER = "Service Order";
        /// <summary>
        /// Constant names are shorter than their values (QUATY_ADJUSTMENT holds "Quantity
        /// Adjustment"), so compare against the constant and do not rebuild the text by hand.
        /// </summary>
        public const string QTY_ADJUSTMENT = "Quantity Adjustment";
        public const string TRANSFER_DEFECTIVE = "Transfer Defective";
        /// <summary>
        /// Const values are copied into the code that uses them at compile time, so changing one of
        /// these strings takes effect in other assemblies only after they are rebuilt.
        /// </summary>
        public const string MARK_AS_DEFECTIVE = "Mark Product as Defective";
        public const string RECEIVE_DEFECTIVE = "Receive Defective Transfer";
        public const string CREATE_VENDOR_RMA = "Create Vendor RMA";
        public const string CREATE_CHARITY_RMA = "Create Charity RMA";
        public const string CREATE_DESTROY_RMA = "Create Destroy RMA";
        public const string CREATE_STOCK_RMA = "Create Stock RMA";
        public const string ALLOCATED_TO_WEB_ORDER = "Allocated to Web Order";
        public const string WEB_ORDER_SHIPPED = "Web Order Shipped";
        public const string SPLIT_CASE_PRODUCT = "Split Case Product";
        public const string THEFT = "Theft";
    }
}
