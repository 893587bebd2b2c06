/*
 * Extends BaseSearchDTO; the constructor takes DateStart, then DateEnd, and both stay settable
 * afterwards without any check on their order.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procQbUnsyncedArSearchDTO : BaseSearchDTO {
        public procQbUnsyncedArSearchDTO(DateTime dateStart, DateTime dateEnd) {
            DateStart = dateStart;
            DateEnd = dateEnd;
        }

        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
    }
}
