/*
 * Holds the result of one tax calculation: the tax amount, whether the item is taxable, the rate
 * recorded, and separate rates for each jurisdiction and category, plus VAT fields.
 */
namespace EntityServices.Models
{
    public class TaxCalcResult
    {
        public decimal Tax { get; set; }
        public bool IsTaxable { get; set; }
        public decimal RecordedTaxRate { get; set; }
        public decimal StateTaxRate { get; set; }
        public decimal CountyTaxRate { get; set; }
        public decimal CityTaxRate { get; set; }
        public decimal SpecialTaxRate { get; set; }
        public decimal FoodTaxRate { get; set; }
        public decimal TobaccoTaxRate { get; set; }
        public decimal SupplementalTaxRate { get; set; }
        public decimal WholesaleTaxRate { get; set; }
        /// <summary>
        /// Set to false explicitly, so a new result counts as non-VAT until a caller sets it.
        /// </summary>
        public bool IsVatTax { get; set; } = false;
        public decimal VatRate { get; set; }
        public decimal AltTaxRate {get;set;}
    }
}
