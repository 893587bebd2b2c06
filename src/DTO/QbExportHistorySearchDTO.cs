/*
 * Holds search criteria for QbExportHistory records; the constructor requires a company code.
 */
namespace EntityServices.DTO
{
    public class QbExportHistorySearchDTO : BaseSearchDTO
    {
        public long CompanyCode;
        /// <summary>
        /// Nullable, so this filter can be left unset.
        /// </summary>
        public long? QbExportSetId;

        public QbExportHistorySearchDTO(long companyCode)
        {
            this.CompanyCode = companyCode;
        } // eo ctor
    } // QbExportHistorySearchDTO
}
