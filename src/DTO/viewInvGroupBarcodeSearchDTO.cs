/*
 * Holds an InvGroupId and barcode passed to the constructor; both remain settable, so callers can
 * change them later.
 */
namespace EntityServices.DTO
{
    public class viewInvGroupBarcodeSearchDTO : BaseSearchDTO
    {
        public viewInvGroupBarcodeSearchDTO(long invGroupId, string barcode)
        {
            InvGroupId = invGroupId;
            Barcode = barcode;
        }

        public long InvGroupId { get; set; }
        public string Barcode { get; set; }
    }
}
