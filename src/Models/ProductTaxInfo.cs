/*
 * Pairs a tax rate, handed unchanged to the base view model's constructor, with one product's
 * identifier, price, applied rate and tax amount.
 */
using EntityServices.ViewModels;
using RT2_5.Models;
using System;

namespace EntityServices.Models
{
    public class ProductTaxInfo : TaxRateViewModel
    {
        public ProductTaxInfo(TaxRate taxRate) : base(taxRate)
        {
            
        }
        public Guid Guid { get; set; }
        public decimal Price { get; set; }
        public decimal AppliedRate { get; set; }
        public decimal TaxApplied { get; set; }
    }
}
