/*
 * Lists the transaction status strings as constants. ReturnStarted holds "Return Started", with a
 * space.
 */
namespace EntityServices.Constants
{
    public class TransactionStatusConstants
    {
        public const string Started = "Started";
        public const string Open = "Open";
        public const string ReturnStarted = "Return Started";
        public const string Held = "Held";
        public const string Complete = "Complete";
        public const string Voided = "Voided";
        public const string Recalled = "Recalled";
        public const string Tendering = "Tendering";
    }
}
