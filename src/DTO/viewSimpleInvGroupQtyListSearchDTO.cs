/*
 * Declares no members of its own beyond a parameterless constructor.
 */
namespace EntityServices.DTO
{
    public class viewSimpleInvGroupQtyListSearchDTO : BaseSearchDTO
    {
        public viewSimpleInvGroupQtyListSearchDTO()
        {
        }
    }
}
