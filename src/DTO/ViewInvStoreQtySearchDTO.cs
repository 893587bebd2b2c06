/*
 * Holds a company code and InvGroupIds list fixed at construction, plus settable product id, sku
 * and tri-state flags.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class ViewInvStoreQtySearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// invGroupIds may be null, and InvGroupIds then holds null; the list reference is stored,
        /// not copied, so caller changes show through.
        /// </summary>
        public ViewInvStoreQtySearchDTO(long companyCode, List<long>? invGroupIds)
        {
            CompanyCode = companyCode;
            InvGroupIds = invGroupIds;
        }
        public long ProductId { get; set; }
        public long CompanyCode { get; private set; }
        public List<long> InvGroupIds { get; private set; }
        /// <summary>
        /// These nullable flags default to null, which is distinct from false.
        /// </summary>
        public bool? AllowOnTransfer { get; set; }
        public bool? AllowOnNormPo { get; set; }
        public bool? AllowOnSales { get; set; }
        public bool? AllowOnSalesOrder { get; set; }
        public bool? AllowOnSalesPo { get; set; }
        public bool? AllowOnServiceOrder { get; set; }
        public bool? OnlyPositiveFillToMinQty { get; set; }
        public bool? OnlyPositiveFillToMaxQty { get; set; }
        public string? Sku { get; set; }
    }
}
