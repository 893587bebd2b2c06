/*
 * Search DTO for procTaxesByStore_ByEndDateTime holding a date range and the group ids as a single
 * string.
 */
using System;
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class procTaxesByStore_ByEndDateTimeSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// startDate is stored as StartInclusive and endDate as EndExclusive, and both are
        /// non-nullable, so the range always has both ends.
        /// </summary>
        public procTaxesByStore_ByEndDateTimeSearchDTO(System.DateTime startDate, System.DateTime endDate, string invGroupIdCSV) 
        {
            StartInclusive = startDate;
            EndExclusive = endDate;
            InvGroupIdCSV = invGroupIdCSV;
        }
        public System.DateTime StartInclusive { get; set; }
        public System.DateTime EndExclusive { get; set; }
        public string InvGroupIdCSV { get; set; }
    }
}
