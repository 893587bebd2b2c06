/*
 * Names the tender types in uppercase with spaces; CREDIT_CARD and CREDIT_DEBIT are distinct
 * values, "CREDIT CARD" and "CREDIT/DEBIT", the latter containing a slash.
 */
namespace EntityServices.Constants
{
    public class TenderTypeConstants
    {
        public const string AR_CHARGE = "AR CHARGE";
        public const string CASH = "CASH";
        public const string CREDIT_CARD = "CREDIT CARD";
        public const string CREDIT_DEBIT = "CREDIT/DEBIT";
        public const string CHECK = "CHECK";
        public const string STORE_CREDIT = "STORE CREDIT";
        public const string GIFT_CARD = "GIFT CARD";
        public const string WEB_PAYMENT = "WEB PAYMENT";
    }
}
