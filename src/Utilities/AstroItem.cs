namespace RT2_5.Models.Unmapped
{
    /// <summary>
    /// One sale line sent in an Astro Loyalty query (AstroLoyaltyTools.BuildQueryString).
    /// </summary>
    public class AstroItem
    {
        public string UPC { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
    }
}
