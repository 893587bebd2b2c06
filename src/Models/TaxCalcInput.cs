/*
 * Bundles the inputs for a tax calculation on one price: the price before and after discount, item
 * and customer flags, a tax rate, a category tax rule, a unit-of-measure multiplier and an
 * optional customer code.
 */
using RT2_5.Models;

namespace EntityServices.Models
{
    public class TaxCalcInput
    {
        public decimal Price { get; set; }

        public decimal PriceAfterDiscount { get; set; }

        public bool IsTaxable { get; set; }

        public bool IsFood { get; set; }

        public bool IsTobacco { get; set; }

        public bool SupplementalTaxRequired { get; set; }

        public bool OutOfStateTaxExempt { get; set; }

        public bool IsWholesale { get; set; }

        /// <summary>
        /// IsTaxExempt, IsWholesaler and IsFarmer are set to false explicitly, which is the same
        /// value the other flags get by default.
        /// </summary>
        public bool IsTaxExempt { get; set; } = false;

        public bool IsWholesaler { get; set; } = false;

        public bool IsFarmer { get; set; } = false;

        public TaxRate TaxRate { get; set; }

        public bool TaxAfterDiscount { get; set; }

        public ViewModels.InvGroupCategoryTaxRuleViewModel CategoryTaxRule { get; set; }

        public bool IsUOM { get; set; }

        public decimal Multiplier { get; set; }

        public bool UseAltTax { get; set; }

        public long? CustomerCode { get; set; }
    }
}
