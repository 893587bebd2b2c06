/*
 * Extends BaseSearchDTO with a non-nullable ModifyDate, starting at DateTime.MinValue, and an
 * IncludeInactive flag, starting false.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procProductCompanyQtySearchDTO : BaseSearchDTO {
        public procProductCompanyQtySearchDTO() {}

        public DateTime ModifyDate { get; set; }
        public bool IncludeInactive { get; set; }
    }
}
