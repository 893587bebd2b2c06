/*
 * Search values for v1.1 warehouses by credential id and provider id.
 */
namespace EntityServices.DTO
{
    public class A2Cv1_1_WarehouseSearchDTO : BaseSearchDTO
    {
        public long Api2CartCredId { get; set; }
        public long WebStoreProviderId { get; set; }
    }
}
