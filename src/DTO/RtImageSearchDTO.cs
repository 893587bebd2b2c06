/*
 * Search DTO for RtImage records with a nullable ModifyDate range and an optional Inactive flag.
 */
using System;
using RT2_5.Models;
using System.Linq.Expressions;
using Newtonsoft.Json;
using IdeaBlade.Rdb;

namespace EntityServices.DTO
{
    public class RtImageSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The start and end bounds are independent nullable values, so either end of the range may
        /// be left open.
        /// </summary>
        public DateTime? ModifyDate_start { get; set; }
        public DateTime? ModifyDate_end { get; set; }
        public bool? Inactive { get; set; }
    }
}
