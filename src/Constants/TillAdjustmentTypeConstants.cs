/*
 * Three till adjustment kinds, each an uppercase phrase with a space.
 */
namespace EntityServices.Constants
{
    public class TillAdjustmentTypeConstants
    {
        public const string PAID_IN = "PAID IN";
        public const string PAID_OUT = "PAID OUT";
        public const string CASH_DROP = "CASH DROP";
    }
}
