namespace EntityServices.DTO
{
    public class viewXOutTransactionSearchDTO : BaseSearchDTO
    {
    }
}
