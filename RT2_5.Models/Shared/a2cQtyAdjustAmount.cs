using System;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>A change of a product's quantity in a store that is to be pushed to the web stores.</summary>
    [Serializable]
    public class a2cQtyAdjustAmount
    {
        public long ProductId { get; set; }
        public long InvGroupId { get; set; }
        public decimal IncreaseQty { get; set; }
        public decimal ReduceQty { get; set; }
    }
}
