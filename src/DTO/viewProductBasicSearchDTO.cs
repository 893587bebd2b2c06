/*
 * Criteria for a basic product search: a list of product ids plus string fields for SKU,
 * descriptions, sizes, color and primary vendor.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewProductBasicSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Null unless a caller assigns it, since no list is created here; every string property
        /// below also starts as null.
        /// </summary>
        public List<Int64> ProductIds { get; set; }
        public String Sku {  get; set; }
        public String SkuExtended { get; set; }
        public String Description { get; set; }
        public String Description2 { get; set; }
        public String Description3 { get; set; }
        public String Description4 { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string PrimaryVendor { get; set; }
        public string PrimaryVendorItemNum { get; set; }
    }
}
