/*
 * Carries only a group id, which starts at zero.
 */
namespace EntityServices.DTO
{
    public class viewProductOnOrderQtySearchDTO : BaseSearchDTO
    {
        public viewProductOnOrderQtySearchDTO()
        {
        }

        public long InvGroupId { get; set; }
    }
}
