/*
 * Extends BaseSearchDTO with an InvGroupId and a Barcode string, which is null until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procStoreBarcodeSearchSearchDTO : BaseSearchDTO {
        public long InvGroupId { get; set; }
        public string Barcode { get; set; }
    }
}
