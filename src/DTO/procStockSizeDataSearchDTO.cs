/*
 * Extends BaseSearchDTO; the constructor defaults the date range to the current local day and both
 * id strings to empty rather than null.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procStockSizeDataSearchDTO : BaseSearchDTO {
        public procStockSizeDataSearchDTO() {
            DateStart = DateTime.Today;
            // Midnight of the next day minus one millisecond, so the default range ends at
            // 23:59:59.999 today.
            DateEnd = DateTime.Today.AddDays(1).AddMilliseconds(-1);
            InvGroupIdString = string.Empty;
            VendorIdString = string.Empty;
        }

        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }

        public string InvGroupIdString { get; set; }
        public string VendorIdString { get; set; }
    }
}
