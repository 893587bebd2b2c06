/*
 * Holds two SMS message texts whose *order* and *store* markers, set in asterisks rather than
 * brackets, are left for a caller to replace.
 */
namespace EntityServices.Constants
{
    public class SmsTextConstants
    {
        public const string SalesOrderReady = "Your order(*order*) is ready for pickup at *store*"; // Order Ready For Customer
        public const string WorkOrderWorkComplete = "Work on your work order (*order*) is complete at *store*";
    }
}
