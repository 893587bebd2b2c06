/*
 * Names billing terms as day counts (30, 45, 60 and 90), each written as the number followed by
 * "Days".
 */
namespace EntityServices.Constants
{
    public class BillingTermsConstants
    {
        public const string NoTerms = "";
        public const string Due30Days = "30 Days";
        public const string Due45Days = "45 Days";
        public const string Due60Days = "60 Days";
        public const string Due90Days = "90 Days";
    }
}
