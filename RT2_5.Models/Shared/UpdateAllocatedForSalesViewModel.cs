namespace RT2_5.Models.Constants
{
    /// <summary>One change to a store quantity's allocation for sales orders, as sent to InvStoreQty.UpdateAllocatedForSales.</summary>
    public class UpdateAllocatedForSalesViewModel
    {
        public const int Allocate = 0;
        public const int Release = 1;

        public long InvStoreQtyId { get; set; }
        public int QuantityChange { get; set; }
        /// <summary>Allocate (0) adds QuantityChange to the allocated quantity, Release (1) takes it off.</summary>
        public int ActionType { get; set; }
    }
}
