/*
 * Search values for v1.1 credentials; IsValid can stay null, unlike the long provider id.
 */
namespace EntityServices.DTO
{
    public class A2Cv1_1_CredsSearchDTO : BaseSearchDTO
    {
        public bool? IsValid { get; set; }
        public long WebStoreProviderId { get; set; }
    }
}
