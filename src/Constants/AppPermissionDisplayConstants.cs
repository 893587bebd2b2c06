/*
 * Defines the display text for every application permission as public string constants inside one
 * region, covering back-office and point-of-sale access, products, customers, returns, tenders,
 * purchasing, web orders and accounting sync. Callers receive the value, not the field name, and
 * the two often differ: ALLOW_MANUAL_SKU_ENTRY holds "Can Manual Enter Sku". Const values are
 * copied into each calling assembly at compile time, so editing a value means rebuilding those
 * assemblies. Any permission text already stored under the old wording would no longer equal the
 * new one.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.Constants
{
    /// <summary>
    /// Carries no state; each member is a public const string read through the class name.
    /// </summary>
    public class AppPermissionDisplayConstants
    {
        #region HeadOffice permissions
        /// <summary>
        /// The two login rights are separate strings, one for the back-office application and one
        /// for the point of sale, so holding one says nothing about the other.
        /// </summary>
        public const string LOG_INTO_HEADOFFICE = "Log Into HeadOffice";
        public const string LOG_INTO_POS = "Log Into POS";
        public const string EDIT_PRODUCT_DETAILS = "Edit Product Details";
        public const string EDIT_EXISTING_SKU = "Edit Existing Sku";
        public const string EDIT_CUSTOMER = "Edit Customer";

        // WorkOrders Permissions
        public const string VOID_WORK_ORDER = "Void Work Order";

        /// <summary>
        /// SYSADMIN and DEVELOPER_RIGHTS are the only values written as uppercase identifiers
        /// rather than spaced words; DEVELOPER_RIGHTS keeps its underscore, so any exact comparison
        /// must include it.
        /// </summary>
        public const string SYSADMIN = "SYSADMIN";
        public const string MODIFY_LOCKED_PURCHASE_ORDER = "Modify Locked Purchase Order";
        public const string ADD_BARCODE_TO_PRODUCT = "Add Barcode To Product";
        public const string REMOVE_BARCODE_TO_PRODUCT = "Remove Barcode From Product";
        /// <summary>
        /// Adding and updating an employee share one string while removal has its own, whereas
        /// customers split creation (CAN_CREATE_CUSTOMER) from editing (EDIT_CUSTOMER).
        /// </summary>
        public const string ADD_OR_UPDATE_EMPLOYEE = "Add Or Update Employee";
        public const string REMOVE_EMPLOYEE = "Remove Employee";
        public const string DEVELOPER_RIGHTS = "DEVELOPER_RIGHTS";
        public const string CAN_CONFIGURE_SALES_SCREEN = "Configure Sales Screen";
        public const string CAN_CREATE_CUSTOMER = "Create Customer";
        public const string CAN_CLOCK_IN_OR_CLOCK_OUT_OTHERS = "Can Clock In Or Clock Out Others";
        /// <summary>
        /// The general no-receipt return text is a prefix of both tender-specific texts below it:
        /// "Can Return Without Receipt To Cash Tender" starts with "Can Return Without Receipt". A
        /// StartsWith or Contains test on the general value therefore also matches the other two.
        /// </summary>
        public const string RETURN_WITHOUT_RECEIPT = "Can Return Without Receipt";
        public const string RETURN_WITHOUT_RECEIPT_CASH_TENDER = "Can Return Without Receipt To Cash Tender";
        public const string RETURN_WITHOUT_RECEIPT_CREDIT_CARD_TENDER = "Can Return Without Receipt To Credit Card";
        public const string CAN_CHANGE_EMPLOYEE_PASSWORD = "Change Employee Password";
        public const string ADD_OR_UPDATE_CUSTOMER_COMPANY = "Add Or Update Customer Company";
        public const string MODIFY_CUSTOMER_SETTINGS = "Modify Customer Settings";
        public const string MODIFY_CUSTOMER_FINANCE = "Modify Customer Finance";
        public const string MODIFY_COMPANY_SETTINGS = "Modify Company Settings";
        /// <summary>
        /// Voiding is split by situation: same-day transactions, held transactions and work orders
        /// each have their own string.
        /// </summary>
        public const string VOID_TRANSACTION_SAME_DAY = "Void Transaction Same Day";
        public const string VOID_HELD_TRANSACTION = "Void Held Transaction";
        public const string ALLOW_MANUAL_SKU_ENTRY = "Can Manual Enter Sku";
        public const string APPROVE_TILL_ADJUSTMENTS = "Can Approve Till Adjustments";
        public const string MODIFY_STORE_CREDIT = "Modify Customer Store Create";
        public const string WEBORDER_EDIT_CONFIG = "Modify WebOrder Config";
        public const string WEBORDER_ASSIGN_ORDER_TO_STORE = "Can Assign WebOrder To Store";
        public const string WEBORDER_MANAGE_WEB_PRODUCTS = "Can Manage Web Products";
        public const string USE_CUSTOM_TENDERS = "Can Use Custom Tenders";
        public const string ADD_UPDATE_CUSTOM_TENDERS = "Add Or Update Customer Tenders";
        public const string QBAPI_EDIT_CONFIGURATION = "Edit QBApi Configuration";
        public const string QBAPI_SYNC_RECORDS = "Can Sync QBApi Records";
        public const string CAN_SEE_PRODUCT_COST = "Can See Product Cost";
        public const string CAN_EDIT_ECONDUIT_SETTINGS = "Edit EConduit Settings";
        public const string CAN_RECEIVE_PURCHASE_ORDER = "Recive Purchase Order";
        public const string CAN_EDIT_RETAIL_ORBIT_SETTINGS = "Edit Retail Orbit Settings";
        public const string CAN_EDIT_CATALOG_PRICE_IN_LIST = "Edit Catalog Price In Product List";
        public const string CAN_OPEN_CASH_DRAWER_MANUALLY = "Can Open Cash Drawer Manually";
        public const string CAN_SET_TAX_EXEMPT_OVERRIDE = "Can Set Tax Exempt Override";
        public const string BYPASS_ASSIGNED_STORES = "Bypass Employee Assigned Stores";
        public const string CHANGE_SALES_PERSON_ON_COMPLETE_TRANSACTION = "Can Change Sales Person On Complete Transaction";
        public const string CAN_ACCESS_MANAGER_OPTIONS = "Can Access Manager Options";
        /// <summary>
        /// The same prefix relation holds here: the For All value extends this one, so only an
        /// exact comparison keeps the two rights apart.
        /// </summary>
        public const string CAN_ADD_NEGATIVE_COMMISSION = "Can Add Negative Commission";
        public const string CAN_ADD_NEGATIVE_COMMISSION_FOR_ALL = "Can Add Negative Commission For All";
        public const string ADD_EDIT_EPS_CONFIG = "Add Or Edit EPS Config";
        public const string PAIR_UNPAIR_ECONDUIT = "Can Pair Or Unpair EConduit";
        public const string RETURN_FLASH_NO_RECEIPT = "Return Flash Item Without Receipt";
        public const string CAN_CHANGE_COST_ON_RECEIVING = "Can Change Cost On Receiving";
        public const string ECONDUIT_CAN_CLOSE_BATCH = "Can Close EConduit Batch";
        public const string CAN_CHANGE_CASHIER = "Can Change Cashier";
        public const string MANAGE_PRINTER_LAYOUTS = "Manage Printer Layouts";
        public const string EDIT_ADMIN_DEBUG_SETTINGS = "Edit Admin Debug Settings";
        public const string ALLOW_MASS_EDIT_STORE_PRICES = "Can Mass Edit Store Prices";
        public const string CHANGE_CUSTOMER_ON_SO = "Can Change Customer On Sales Order";
        public const string ALLOW_RETURN_TO_NEW_CREDITCARD = "Can Return To New Credit Card";
        public const string ALLOW_MANUAL_CREDIT_CARD = "Can Manually Enter Credit Card";
        public const string ALLOW_MERGE_DUPLICATE_CUSTOMERS = "Can Merge Duplicate Customers";
        public const string POS_RECEIVE_WITHOUT_PO = "Receive Without Purchase Order In POS";
        public const string EDIT_GRID_LAYOUTS = "Edit Grid Layouts";
        public const string OVERRIDE_MAX_RETURN_VALUE = "Override Max Return Value";
        public const string OVERRIDE_SET_WHOLESALE_TAX = "Override Set Wholesale Tax";
        public const string MANUAL_EDIT_AR = "Manually Edit AR Balance";
        public const string UPDATE_AVG_COST = "Update Average Cost";
        public const string ALLOW_RETURN_TO_NEW_TENDER = "Can Return To New Tender";
        public const string CAN_ACCESS_POS_DASHBOARD = "Can Access POS Dashboard";
        public const string CAN_ACCESS_PI_TOOL = "Can Access PI Tool";
        /// <summary>
        /// The CAN_ACCESS_HO_ values start with "Access HO", while CAN_ACCESS_POS_DASHBOARD and
        /// CAN_ACCESS_PI_TOOL start with "Can Access", so the field prefix does not predict the
        /// text.
        /// </summary>
        public const string CAN_ACCESS_HO_REPORTS = "Access HO Reports";
        public const string CAN_ACCESS_HO_SETTINGS = "Access HO Settings";
        public const string CAN_ACCESS_HO_DASHBOARD = "Access HO Dashboard";
        public const string CAN_ACCESS_HO_EMPLOYEE_LIST = "Access HO Employee List";
        public const string CAN_MODIFY_SAVED_RECEIVING = "Update Saved Receiving";
        public const string CREATE_NEW_PRODUCT = "Create New Product";
        public const string POS_EDIT_CATALOG_PRICE = "POS Edit Catalog Price";
        public const string POS_CONFIG_NEW_PRODUCT = "POS Configure New Product Fields";
        public const string MANAGER_REQUIRED_RETURN = "Manager Required Return";
        /// <summary>
        /// The value is a whole sentence rather than a short label and is the longest text in this
        /// class, so it needs the most room wherever labels are shown.
        /// </summary>
        public const string POS_CAN_CHANGE_SALE_PRICE = "POS User Can Change Price on the Sales or Sales Order Screen";
        public const string CAN_REVERSE_RECEIVING = "Can Reverse Receiving";
        public const string CAN_SAVE_CARD_TO_CUSTOMER = "Can Save Card To Customer";
        public const string CAN_USE_CUSTOMER_SAVED_CARD = "Can Use Customer's Saved Card";
        public const string SERIAL_NUMBER_MANUAL_EDIT = "Can Manually Edit Serial Numbers";
        public const string CAN_EDIT_WORKSTATION_SETTINGS = "Can Edit Workstation Settings";
        public const string POS_CAN_EDIT_BININFO = "POS Can Edit BinInfo";
        public const string CAN_VIEW_AR_INFO = "Can View AR Info";
        public const string CAN_MANUALLY_ADJUST_QTY = "Can Manually Adjust Qtys";
        public const string CAN_MANAGE_PROMOS = "Can Manage Promotions";
        public const string CAN_MANAGE_COUPONS = "Can Manage Coupons";
        /// <summary>
        /// One string covers both creating and modifying transfers; this class has no separate
        /// create-only transfer right.
        /// </summary>
        public const string CREATE_MODIFY_TRANSFER = "Can Create And Modify Transfers";
        #endregion
    }
}
