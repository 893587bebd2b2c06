/*
 * Holds a company code plus an export set id and a nullable modify date. The constructor sets
 * those last two to 0 and null, which are already their default values.
 */
using System;

namespace EntityServices.DTO
{
    public class QbExportAccountSearchDTO : BaseSearchDTO
    {
        public QbExportAccountSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
            QbExportSetId = 0;
            ModifyDate = null;
        }

        public long CompanyCode { get; set; }
        public long QbExportSetId { get; set; }
        public DateTime? ModifyDate { get; set; }
    }
}
