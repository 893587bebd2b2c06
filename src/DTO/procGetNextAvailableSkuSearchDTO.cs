/*
 * Carries the inputs for a next-available-SKU lookup; only BatchSize (100) and Increment (false)
 * have defaults, and the other two properties start at zero.
 */
using System;

namespace EntityServices.DTO
{
    public class procGetNextAvailableSkuSearchDTO: BaseSearchDTO
    {
        public Int64 TestSku { get; set; }
        public Int64 CompanyCode { get; set; }
        public Int64 BatchSize { get; set; } = 100;
        public Boolean Increment { get; set; } = false;
    }
}
