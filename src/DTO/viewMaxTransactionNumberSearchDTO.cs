/*
 * Carries only a workstation id, which is zero until a caller sets it.
 */
namespace EntityServices.DTO
{
    public class viewMaxTransactionNumberSearchDTO : BaseSearchDTO
    {
        public long WorkstationId { get; set; }

        public viewMaxTransactionNumberSearchDTO()
        {
        }
    }
}
