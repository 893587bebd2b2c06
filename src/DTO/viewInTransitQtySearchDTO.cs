/*
 * Holds a store name that is fixed at construction and read-only afterwards.
 */
namespace EntityServices.DTO;

public class viewInTransitQtySearchDTO : BaseSearchDTO
{
    public viewInTransitQtySearchDTO(string storeName)
    {
        StoreName = storeName;
    }
    public string StoreName { get; private set; }
}
