/*
 * Search DTO for procUpdateNextCustomerIdSeq holding a CompanyCode and a Sequence value, both
 * longs.
 */
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class procUpdateNextCustomerIdSeqSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long Sequence { get; set; }
    }
}
