/*
 * Holds a vendor id and InvGroupId fixed at construction; it declares no base type or interface.
 */
namespace EntityServices.DTO;

public class viewProductVendorQtySimpleSearchDTO
{
    public viewProductVendorQtySimpleSearchDTO(long vendorId, long invGroupId)
    {
        VendorId = vendorId;
        InvGroupId = invGroupId;
    }
    public long VendorId { get; private set; }
    public long InvGroupId { get; private set; }
}
