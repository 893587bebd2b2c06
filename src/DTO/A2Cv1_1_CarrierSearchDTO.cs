/*
 * Search DTO for A2Cv1_1 carriers that adds WebStoreProviderId and Api2CartCredId to what
 * BaseSearchDTO carries.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class A2Cv1_1_CarrierSearchDTO : BaseSearchDTO
    {
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
    }
}
