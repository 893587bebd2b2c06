/*
 * Holds search criteria for QbExportInvGroup records; the constructor requires a company code.
 */
namespace EntityServices.DTO
{
    public class QbExportInvGroupSearchDTO : BaseSearchDTO
    {
        public long CompanyCode;
        /// <summary>
        /// Nullable, so this filter can be left unset.
        /// </summary>
        public long? QbExportSetId;

        public QbExportInvGroupSearchDTO(long companyCode)
        {
            this.CompanyCode = companyCode;
        } // eo ctor
    } // QbExportInvGroupSearchDTO
}
