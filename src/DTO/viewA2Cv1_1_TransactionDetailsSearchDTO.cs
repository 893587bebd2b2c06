/*
 * Search DTO for the viewA2Cv1_1_TransactionDetails view, keyed by the WebStoreProviderId,
 * Api2CartCredId, A2COrderId and A2CCustomerId values.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class viewA2Cv1_1_TransactionDetailsSearchDTO : BaseSearchDTO
    {
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
        public long A2COrderId { get; set; }
        public long A2CCustomerId { get; set; }
    }
}
