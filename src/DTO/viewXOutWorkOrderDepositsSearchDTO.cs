namespace EntityServices.DTO
{
    public class viewXOutWorkOrderDepositsSearchDTO : BaseSearchDTO
    {
    }
}
