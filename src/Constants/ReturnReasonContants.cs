/*
 * Four return reason labels; three contain an apostrophe, as in "Doesn't Fit", which exact matches
 * must include.
 */
namespace EntityServices.Constants
{
    public class ReturnReasonContants
    {
        public const string DoesNotWork = "Doesn't Work";
        public const string DoesNotFit = "Doesn't Fit";
        public const string DoesNotWant = "Doesn't Want";
        public const string Other = "Other";
    }
}
