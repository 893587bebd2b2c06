/*
 * Holds one discount reason label naming use of a global discount.
 */
namespace EntityServices.Constants
{
    public class DiscountReasonConstants
    {
        public const string GlobalDiscountUsed = "Global Discount Used";
    }
}
