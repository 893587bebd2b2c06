/*
 * Extends BaseSearchDTO with a PriceLevel and a ProductId, both 0 until set.
 */
namespace EntityServices.DTO {
    public class GetPriceLevelFormulaSearchDTO : BaseSearchDTO {
        public int PriceLevel { get; set; }
        public long ProductId { get; set; }
    }
}
