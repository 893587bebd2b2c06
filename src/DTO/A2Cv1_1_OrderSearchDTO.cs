/*
 * Search DTO for A2Cv1_1 orders, keyed by provider, credential and A2CCustomerId ids, plus two
 * SpanOrderItems and SpanWebCustomer flags.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class A2Cv1_1_OrderSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Both flags are set to false here, which is also the default a bool gets without this
        /// constructor.
        /// </summary>
        public A2Cv1_1_OrderSearchDTO()
        {
            SpanOrderItems = false;
            SpanWebCustomer = false;
        }
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
        public long A2CCustomerId { get; set; }
        public bool SpanOrderItems { get; set; }
        public bool SpanWebCustomer { get; set; }
    }
}
