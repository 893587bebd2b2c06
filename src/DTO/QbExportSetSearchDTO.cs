/*
 * Holds search criteria for QbExportSet records, adding only a company code.
 */
namespace EntityServices.DTO
{
    public class QbExportSetSearchDTO : BaseSearchDTO
    {
        public long CompanyCode;


        public QbExportSetSearchDTO(long companyCode)
        {
            this.CompanyCode = companyCode;
        } // eo ctor
    } // QbExportSetSearchDTO
}
