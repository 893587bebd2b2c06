/*
 * Holds one email type label for sending a receipt to a customer.
 */
namespace EntityServices.Constants
{
    public class EmailTypeConstants
    {
        public const string EmailReceiptToCustomer = "Email Receipt To Customer";
    }
}
