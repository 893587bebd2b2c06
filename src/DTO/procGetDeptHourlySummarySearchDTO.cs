/*
 * Extends BaseSearchDTO with a WorkstationId and non-nullable DateBegin and DateEnd, which default
 * to DateTime.MinValue until set.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procGetDeptHourlySummarySearchDTO: BaseSearchDTO {
        public long WorkstationId { get; set; }
        public DateTime DateBegin { get; set; }
        public DateTime DateEnd { get; set; }
    }
}
