using System;
using System.Collections.Generic;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>Company-wide on-hand totals by product id, and the latest modify date among the rows they came from.</summary>
    [Serializable]
    public class CompanyQtyResultSet
    {
        public Dictionary<long, decimal> Dictionary { get; set; } = new Dictionary<long, decimal>();
        public DateTime MaxModifyDate { get; set; }
    }
}
