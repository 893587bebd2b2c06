/*
 * Holds one category's price before and after discount, and flags for food, tobacco and
 * supplemental requirement.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.Models
{
    public class ProductCategoryPrice
    {
        public Guid Guid { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// No initializer, so this list starts null.
        /// </summary>
        public List<long> ApplicableCategoryCodes { get; set; }
        public decimal PriceBeforeDiscount { get; set; }
        public decimal PriceAfterDiscount { get; set; }
        public bool IsFood { get; set; }
        public bool IsTobacco { get; set; }
        public bool SupplementalRequired { get; set; }
    }
}
