/*
 * Extends BaseSearchDTO; CompanyCode and StartDate are get-only, so the values passed to the
 * constructor cannot change later.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procBeginQtyByMonthSearchDTO : BaseSearchDTO {
        public procBeginQtyByMonthSearchDTO(long companyCode, DateTime startDate) {
            CompanyCode = companyCode;
            StartDate = startDate;
        }

        public long CompanyCode { get; }
        public DateTime StartDate { get; }
    }
}
