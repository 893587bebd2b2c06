// Stand-in for the GraphQL node classes (RT_Shopify_Integration.GraphQL.Models.Nodes) of the maker's
// RT_Shopify_Integration library (not available): only what EntityServices uses.
namespace RT_Shopify_Integration.GraphQL.Models.Nodes
{
    public class MoneySet
    {
        public MoneyV2 PresentmentMoney { get; set; }
        public MoneyV2 ShopMoney { get; set; }
    }

    public class MoneyV2
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
    }
}
