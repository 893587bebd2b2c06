/*
 * Carries a single Id, which defaults to zero.
 */
namespace EntityServices.DTO
{
    public class viewProductRecoverTransactionSearchDTO : BaseSearchDTO
    {
        public viewProductRecoverTransactionSearchDTO()
        {
        }

        public long Id { get; set; }
    }
}
