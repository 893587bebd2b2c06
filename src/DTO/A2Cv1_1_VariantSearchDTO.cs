/*
 * Search values for v1.1 variants by credential, product and provider id; unset ids stay 0.
 */
namespace EntityServices.DTO
{
    public class A2Cv1_1_VariantSearchDTO : BaseSearchDTO
    {
        public long A2CCartCredId { get; set; }
        public long A2CProductId { get; set; }
        public long WebStoreProviderId { get; set; }
    }
}
