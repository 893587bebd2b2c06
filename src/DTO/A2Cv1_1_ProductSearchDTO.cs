/*
 * Search values for v1.1 products: credential and provider ids, local and web modify-date ranges
 * as nullable min/max pairs, and a SpanVariants flag.
 */
using System;

namespace EntityServices.DTO
{
    public class A2Cv1_1_ProductSearchDTO : BaseSearchDTO
    {
        public long WebStoreProviderId { get; set; }
        public long A2CCartCredId { get; set; }
        public DateTime? ModifyDate_min { get; set; }
        public DateTime? ModifyDate_max { get; set; }
        public DateTime? WebModifyDate_min { get; set; }
        public DateTime? WebModifyDate_max { get; set; }
        public bool SpanVariants { get; set; }
    }
}
