namespace EntityServices.DTO
{
    public class viewTransactionTenderSearchDTO : BaseSearchDTO
    {
    }
}
