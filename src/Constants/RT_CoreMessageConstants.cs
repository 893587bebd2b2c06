/*
 * Two prompt texts for selecting the current customer or product.
 */
namespace EntityServices.Constants
{
    public class RT_CoreMessageConstants
    {
        public const string SelectCurrentCustomer = "Select Current Customer";
        public const string SelectCurrentProduct = "Select Current Product";
    }
}
