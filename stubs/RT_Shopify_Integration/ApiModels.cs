// Stand-in for the API model classes (RT_Shopify_Integration.API.Models) of the maker's
// RT_Shopify_Integration library (not available): the data the Shopify view models of EntityServices
// read, nothing else.
using System.Collections.Generic;

namespace RT_Shopify_Integration.API.Models
{
    public class Order
    {
        public long Id { get; set; }
        public string AdminGraphqlApiId { get; set; }
        public BillingAddress BillingAddress { get; set; }
        public string CancelReason { get; set; }
        public string ClosedAt { get; set; }
        public string ConfirmationNumber { get; set; }
        public bool Confirmed { get; set; }
        public string ContactEmail { get; set; }
        public string CreatedAt { get; set; }
        public string UpdatedAt { get; set; }
        public string Currency { get; set; }
        public string SubtotalPrice { get; set; }
        public string TotalDiscounts { get; set; }
        public string TotalPrice { get; set; }
        public string TotalTax { get; set; }
        public Customer Customer { get; set; }
        public DefaultAddress DefaultAddress { get; set; }
        public string Email { get; set; }
        public bool EstimatedTaxes { get; set; }
        public string FinancialStatus { get; set; }
        public List<FulfillmentDetails> Fulfillments { get; set; }
        public string FulfillmentStatus { get; set; }
        public List<LineItemDetails> LineItems { get; set; }
        public long? LocationId { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        public int Number { get; set; }
        public int OrderNumber { get; set; }
        public string Phone { get; set; }
        public string ProcessedAt { get; set; }
        public ShippingAddress ShippingAddress { get; set; }
        public string Tags { get; set; }
        public bool TaxesIncluded { get; set; }
        public bool TaxExempt { get; set; }
        public string Token { get; set; }
    }

    public class Customer
    {
        public long Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
    }

    public abstract class AddressBase
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
    }

    public class BillingAddress : AddressBase { }
    public class DefaultAddress : AddressBase { }
    public class ShippingAddress : AddressBase { }

    public class FulfillmentDetails
    {
        public long Id { get; set; }
        public string Status { get; set; }
        public string TrackingNumber { get; set; }
    }

    public class LineItemDetails
    {
        public long Id { get; set; }
        public long? ProductId { get; set; }
        public long? VariantId { get; set; }
        public string Sku { get; set; }
        public string Title { get; set; }
        public int Quantity { get; set; }
        public string Price { get; set; }
    }

    public class ShopifyProduct
    {
        public long Id { get; set; }
        public string AdminGraphqlApiId { get; set; }
        public string BodyHtml { get; set; }
        public string CreatedAt { get; set; }
        public string Handle { get; set; }
        public string ProductType { get; set; }
        public string PublishedAt { get; set; }
        public string PublishedScope { get; set; }
        public string Status { get; set; }
        public string Tags { get; set; }
        public string Title { get; set; }
        public string UpdatedAt { get; set; }
        public string Vendor { get; set; }
        public List<ShopifyVariant> Variants { get; set; }
        public List<ShopifyOption> Options { get; set; }
    }

    public class ShopifyOption
    {
        public long Id { get; set; }
        public long ProductId { get; set; }
        public string Name { get; set; }
        public int Position { get; set; }
        public List<string> Values { get; set; }
    }

    public class ShopifyVariant
    {
        public long Id { get; set; }
        public long ProductId { get; set; }
        public long InventoryItemId { get; set; }
        public string AdminGraphqlApiId { get; set; }
        public string Barcode { get; set; }
        public string CompareAtPrice { get; set; }
        public string CreatedAt { get; set; }
        public string FulfillmentService { get; set; }
        public int Grams { get; set; }
        public long? ImageId { get; set; }
        public string InventoryManagement { get; set; }
        public string InventoryPolicy { get; set; }
        public int InventoryQuantity { get; set; }
        public int OldInventoryQuantity { get; set; }
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public int Position { get; set; }
        public decimal Price { get; set; }
        public bool RequiresShipping { get; set; }
        public string Sku { get; set; }
        public bool Taxable { get; set; }
        public string Title { get; set; }
        public string UpdatedAt { get; set; }
        public decimal? Weight { get; set; }
        public string WeightUnit { get; set; }
    }

    public class InventoryLevel
    {
        public long InventoryItemId { get; set; }
        public long LocationId { get; set; }
        public int? Available { get; set; }
        public string UpdatedAt { get; set; }
    }
}
