/*
 * Search DTO for A2Cv1_1 push requests whose nullable criteria can each be left null.
 */
using System;
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class A2Cv1_1_PushRequestsSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Each of these nullable bools has three states, true, false or null, and starts as null.
        /// </summary>
        public bool? IsProcessed { get; set; } 
        public bool? CartValid { get; set; }
        public bool? ProviderSelected { get; set; }
        public DateTime? MinCreateDate { get; set; } 
    }
}
