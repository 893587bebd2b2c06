namespace EntityServices.DTO
{
    public class viewTransactionFillStatusSearchDTO : BaseSearchDTO
    {
    }
}
