/*
 * Holds a VendorId fixed at construction, defaulting to zero, plus optional IsPrimary and
 * ProductIds filters that stay null until set.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
public class viewProductVendorSimpleSearchDTO : BaseSearchDTO
{
    public viewProductVendorSimpleSearchDTO(long vendorId = 0)
    {
        VendorId = vendorId;
    }
    public long VendorId { get; private set; }
    public bool? IsPrimary { get; set; }
    public List<long>? ProductIds { get; set; }
}
}
