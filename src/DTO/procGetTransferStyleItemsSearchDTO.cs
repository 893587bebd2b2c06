/*
 * Extends BaseSearchDTO; the constructor takes the Sku second, between the company code and the
 * from and to InvGroupId values, so the argument order differs from the property order. Every
 * property stays settable.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetTransferStyleItemsSearchDTO : BaseSearchDTO {
        public procGetTransferStyleItemsSearchDTO(long companyCode, string sku, long  fromInvGroupId, long  toInvGroupId) {
            CompanyCode = companyCode;
            Sku = sku;
            FromInvGroupId = fromInvGroupId;
            ToInvGroupId = toInvGroupId;
        }
        public long CompanyCode { get; set; }
        public long FromInvGroupId { get; set; }
        public long ToInvGroupId { get; set; }
        
        public string Sku { get; set; }

    }
}
