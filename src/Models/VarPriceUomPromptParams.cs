/*
 * Carries a product line's SKU, description, price, quantity, notes and taxability into a prompt
 * that may set a variable price or a UOM weight.
 */
namespace EntityServices.Models
{
    public class VarPriceUomPromptParams
    {
        public long ProductId { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public string Notes { get; set; }
        public string DiscountReason { get; set; }
        public bool IsTaxable { get; set; }
        /// <summary>
        /// Each Is flag says whether that prompt applies, and the matching Set flag says whether a
        /// value has been entered.
        /// </summary>
        public bool IsVariablePrice { get; set; }
        public bool VariablePriceSet { get; set; }
        public bool IsUOM { get; set; }
        public bool UOMSet { get; set; }
        public string WeightUnit { get; set; }
        /// <summary>
        /// Lower and upper bounds for a variable price, stored as given.
        /// </summary>
        public decimal VariableMinPrice { get; set; }
        public decimal VariableMaxPrice { get; set; }
    }
}
