namespace EntityServices.DTO
{
    public class TransactionDetailSearchDTO : BaseSearchDTO
    {
    }
}
