using System.Linq;

namespace EntityServices.DTO {
    public class viewQuickBooksUnpaidInvoiceSearchDTO : BaseSearchDTO {

        public viewQuickBooksUnpaidInvoiceSearchDTO(long companyCode) {
            CompanyCode = companyCode;
            // Repeats the bool default, so ExcludeFullyPaid stays false unless set. CustomerCode
            // starts at 0.
            ExcludeFullyPaid = false;
        }

        public long CompanyCode { get; set; }

        public long CustomerCode { get; set; }

        /// <summary>
        /// If true, customer's who had a full paid invoice but could still have a balance
        /// which should come from a deposit on account.
        /// </summary>
        public bool ExcludeFullyPaid { get; set; }
    }
}
