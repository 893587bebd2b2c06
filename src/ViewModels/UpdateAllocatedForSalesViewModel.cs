namespace EntityServices
{
    /// <summary>
    /// One change to a store quantity's allocated-for-sales count: the store quantity row, the
    /// amount and the kind of change, sent to the database in batches.
    /// </summary>
    public class UpdateAllocatedForSalesViewModel
    {
        public long InvStoreQtyId { get; set; }
        public decimal QuantityChange { get; set; }
        public int ActionType { get; set; }
    }
}
