/*
 * Defines the placeholder tokens for SMS templates, each a bracketed name for company, customer,
 * order, store, vendor or purchasing data. The brackets are part of every value, so a token is
 * found only with them included. Because each token ends in a closing bracket, replacing one never
 * alters part of another; replacing [StoreAddress1] leaves [StoreAddress2] untouched.
 */
namespace EntityServices.Constants
{
    public class SmsTemplateKeyWordConstants
    {
        // Company Data
        public const string CompanyName = "[CompanyName]";

        // Customer Data
        public const string CustFirstName = "[CustFirstName]";
        /// <summary>
        /// Full, first and last name are separate tokens, so a template chooses which form to show.
        /// </summary>
        public const string CustFullName = "[CustFullName]";
        public const string CustLastName = "[CustLastName]";

        // Order Data
        public const string OrderNum = "[OrderNum]";

        // Store Data
        public const string StoreName = "[StoreName]";
        public const string StorePhone = "[StorePhone]";
        public const string StoreAddress1 = "[StoreAddress1]";
        public const string StoreAddress2 = "[StoreAddress2]";
        public const string StoreCity = "[StoreCity]";
        public const string StoreState = "[StoreState]";
        public const string StoreZip = "[StoreZip]";

        // Customer Data
        public const string CustStoreCredit = "[CustStoreCredit]";
        /// <summary>
        /// The eight CustUdf tokens differ only by their digit, 1 through 8; there is no
        /// [CustUdf9].
        /// </summary>
        public const string CustUdf1 = "[CustUdf1]";
        public const string CustUdf2 = "[CustUdf2]";
        public const string CustUdf3 = "[CustUdf3]";
        public const string CustUdf4 = "[CustUdf4]";
        public const string CustUdf5 = "[CustUdf5]";
        public const string CustUdf6 = "[CustUdf6]";
        public const string CustUdf7 = "[CustUdf7]";
        public const string CustUdf8 = "[CustUdf8]";
        public const string CustLastSaleDate = "[CustLastSaleDate]";
        public const string CustLastSaleAmt = "[CustLastSaleAmt]";
        public const string CustLastStore = "[CustLastStore]";

        // Vendor Data

        public const string VendorName = "[VendorName]";
        public const string VendorContact = "[VendorContact]";
        public const string VendorAddress1 = "[VendorAddress1]";
        public const string VendorAddress2 = "[VendorAddress2]";
        public const string VendorCity = "[VendorCity]";
        public const string VendorState = "[VendorState]";
        public const string VendorZip = "[VendorZip]";

        // Purchasing Data

        public const string PurchaseOrderNumber = "[PurchaseOrderNumber]";
        /// <summary>
        /// Like every token here, each purchasing value is its field name inside brackets.
        /// </summary>
        public const string InvoiceNumber = "[InvoiceNumber]";
        public const string ReferenceNumber = "[ReferenceNumber]";


    }
}
