/*
 * Search values for work orders by company code and transaction id, plus an IncludeSpans flag.
 */
namespace EntityServices.DTO
{
    public class WorkOrderSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public bool IncludeSpans { get; set; }
        public long TransactionId { get; set; }
    }
}
