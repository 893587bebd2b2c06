/*
 * Holds a company code and three exclusion flags, each defaulting to false until set.
 */
namespace EntityServices.DTO;

public class TransactionTypeSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public bool ExcludeWorkOrders { get; set; }
    public bool ExcludeWebOrders { get; set; }
    public bool ExcludeNonReceipt { get; set; }
    public TransactionTypeSearchDTO() { }
}
