using System;
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewTransactionShippingDetailSearchDTO : BaseSearchDTO {

        /// <summary>
        /// This overload leaves CompanyCode null and stores the caller's list as given.
        /// </summary>
        public viewTransactionShippingDetailSearchDTO(List<long> shippingDetailIds) {
            CompanyCode = null;
            ShippingDetailIds = shippingDetailIds;
        }

        /// <summary>
        /// This overload leaves ShippingDetailIds null. The long converts implicitly to the
        /// nullable CompanyCode.
        /// </summary>
        public viewTransactionShippingDetailSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long? CompanyCode { get; set; }
        public long TransactionId { get; set; }
        public DateTime? TimeStamp_Start { get; set; }
        public DateTime? TimeStamp_End { get; set; }

        public List<long> ShippingDetailIds { get; set; }

        //NOTE: CompanyCode, TransactioNId, TimeStamps or ShippingDetailIds
        // need to be specified before performing a search. Otherwise,
        // the result will be empty.

    }
}
