/*
 * Extends BaseSearchDTO with DateStart and DateEnd, each DateTime.MinValue until set.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procReceivingQtyChangesIdentifySearchDTO : BaseSearchDTO {
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
    }
}
