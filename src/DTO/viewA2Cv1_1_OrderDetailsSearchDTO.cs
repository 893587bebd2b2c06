/*
 * Search DTO for the viewA2Cv1_1_OrderDetails view, keyed by provider, credential, order and
 * customer ids, plus statuses and a nullable WebCreateDate range.
 */
using System;
using System.Collections.Generic;
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class viewA2Cv1_1_OrderDetailsSearchDTO : BaseSearchDTO
    {
        public long WebStoreProviderId { get; set; }
        public long Api2CartCredId { get; set; }
        public long A2COrderId { get; set; }
        public long A2CCustomerId { get; set; }

        /// <summary>
        /// StatusList has no initializer, so it is null unless a caller assigns it.
        /// </summary>
        public List<string> StatusList { get; set; }
        public DateTime? WebCreateDate_start { get; set; }
        public DateTime? WebCreateDate_end { get; set; }

    }
}
