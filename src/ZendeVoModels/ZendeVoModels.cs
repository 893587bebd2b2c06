/*
 * Plain Json.NET data classes for the store's shop, products, variants, images, collections,
 * locations, inventory levels, customers, transactions and orders. They are read from replies, and
 * the create and update shapes are also written into requests. A field marked
 * DefaultValueHandling.Ignore is left out of written JSON while it holds its default (0 or null),
 * which lets a new object go out without ids the store assigns. Amounts, flags and timestamps in
 * Order, LineItem and Transaction are typed as strings, so callers convert them where they need
 * numbers, booleans or dates.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.ZendeVoModels
{
    // Data of the ZendeVo (Octopus) web store API, which speaks the Shopify admin REST shape: JSON
    // names are the API's snake_case ones.

    public class Shop
    {
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("myshopify_domain")] public string MyshopifyDomain { get; set; }
    }

    public class Product
    {
        /// <summary>
        /// A new product keeps Id 0, which Ignore leaves out of the written JSON. An id present in
        /// a reply still fills it when read.
        /// </summary>
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long Id { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("vendor")] public string Vendor { get; set; }
        /// <summary>
        /// Variants travel inside the product, so a create request can send them together with it.
        /// </summary>
        [JsonProperty("variants")] public List<Variant> Variants { get; set; }
    }

    /// <summary>
    /// The store gives the ids and the inventory item id; fields left unset are not sent.
    /// </summary>
    public class Variant
    {
        /// <summary>
        /// Every field here is skipped when it is 0 or null. For example, new Variant { Sku = "A1",
        /// Price = "19.99" } is written as {"price":"19.99","sku":"A1"}, with no id, product_id or
        /// inventory_item_id.
        /// </summary>
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long Id { get; set; }
        [JsonProperty("product_id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long ProductId { get; set; }
        [JsonProperty("title", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Title { get; set; }
        /// <summary>
        /// Price is text, e.g. "19.99", so the value is passed exactly as written and no
        /// floating-point rounding applies.
        /// </summary>
        [JsonProperty("price", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Price { get; set; }
        [JsonProperty("sku", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Sku { get; set; }
        [JsonProperty("option1", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option1 { get; set; }
        [JsonProperty("option2", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option2 { get; set; }
        [JsonProperty("option3", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option3 { get; set; }
        /// <summary>
        /// The store assigns this; InventoryLevel needs it again, as a string, to set stock for the
        /// variant.
        /// </summary>
        [JsonProperty("inventory_item_id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long InventoryItemId { get; set; }
    }

    /// <summary>
    /// The fields of a variant update; fields left unset are not sent.
    /// </summary>
    public class UpdateVariant
    {
        /// <summary>
        /// id has no Ignore, so it is always written, even as 0; the update must name an existing
        /// variant. For example, { Id = 42, Price = "5.00" } gives {"id":42,"price":"5.00"}, and
        /// the unset sku and options are left out.
        /// </summary>
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("price", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Price { get; set; }
        [JsonProperty("sku", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Sku { get; set; }
        [JsonProperty("option1", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option1 { get; set; }
        [JsonProperty("option2", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option2 { get; set; }
        [JsonProperty("option3", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Option3 { get; set; }
    }

    /// <summary>
    /// An image is created from a src URL or from a base64 attachment.
    /// </summary>
    public class Image
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long Id { get; set; }
        [JsonProperty("product_id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long ProductId { get; set; }
        /// <summary>
        /// Position 0 is left out of written JSON.
        /// </summary>
        [JsonProperty("position", DefaultValueHandling = DefaultValueHandling.Ignore)] public int Position { get; set; }
        /// <summary>
        /// Usually only one of Src and Attachment is set; the null one is omitted, so the request
        /// carries a single image source.
        /// </summary>
        [JsonProperty("src", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Src { get; set; }
        [JsonProperty("attachment", DefaultValueHandling = DefaultValueHandling.Ignore)] public string Attachment { get; set; }
    }

    public class CustomCollection
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long Id { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
        /// <summary>
        /// title is written even when null, while body_html is left out when null.
        /// </summary>
        [JsonProperty("body_html", DefaultValueHandling = DefaultValueHandling.Ignore)] public string BodyHtml { get; set; }
    }

    /// <summary>
    /// Puts a product into a custom collection.
    /// </summary>
    public class Collect
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] public long Id { get; set; }
        /// <summary>
        /// product_id and collection_id have no Ignore, so both are written even when 0; only id is
        /// omitted.
        /// </summary>
        [JsonProperty("product_id")] public long ProductId { get; set; }
        [JsonProperty("collection_id")] public long CollectionId { get; set; }
    }

    public class Location
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("active")] public bool Active { get; set; }
    }

    /// <summary>
    /// Stock of one inventory item at one location; sent to inventory_levels/set with the ids and
    /// quantity as given.
    /// </summary>
    public class InventoryLevel
    {
        /// <summary>
        /// These ids are strings here, while Location.Id and Variant.InventoryItemId are longs, so
        /// a caller converts them. For example, location 123 becomes "123" and is written as a JSON
        /// string; Available is text in the same way.
        /// </summary>
        [JsonProperty("location_id")] public string LocationId { get; set; }
        [JsonProperty("inventory_item_id")] public string InventoryItemId { get; set; }
        [JsonProperty("available")] public string Available { get; set; }
    }

    public class Customer
    {
        /// <summary>
        /// Id is a non-nullable long, so a null id in a reply makes Json.NET throw instead of
        /// giving 0.
        /// </summary>
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("email")] public string Email { get; set; }
        [JsonProperty("first_name")] public string FirstName { get; set; }
        [JsonProperty("last_name")] public string LastName { get; set; }
        [JsonProperty("phone")] public string Phone { get; set; }
    }

    public class Transaction
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("order_id")] public long OrderId { get; set; }
        [JsonProperty("kind")] public string Kind { get; set; }
        [JsonProperty("gateway")] public string Gateway { get; set; }
        [JsonProperty("status")] public string Status { get; set; }
        /// <summary>
        /// The amount stays text, e.g. "25.00", and is not parsed.
        /// </summary>
        [JsonProperty("amount")] public string Amount { get; set; }
    }

    public class Address
    {
        [JsonProperty("first_name")] public string FirstName { get; set; }
        [JsonProperty("last_name")] public string LastName { get; set; }
        [JsonProperty("address1")] public string Address1 { get; set; }
        [JsonProperty("address2")] public string Address2 { get; set; }
        [JsonProperty("city")] public string City { get; set; }
        /// <summary>
        /// The API's "province" key maps to State, both when reading and when writing.
        /// </summary>
        [JsonProperty("province")] public string State { get; set; }
        [JsonProperty("zip")] public string Zip { get; set; }
        [JsonProperty("country")] public string Country { get; set; }
    }

    public class Order
    {
        /// <summary>
        /// A null id here makes Json.NET throw; the long? ids below, such as app_id, checkout_id,
        /// device_id and user_id, accept null.
        /// </summary>
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("app_id")] public long? App_id { get; set; }
        [JsonProperty("browser_ip")] public string BrowserIp { get; set; }
        /// <summary>
        /// buyer_accepts_marketing, confirmed, taxes_included and test are typed as string, so
        /// their values come in as text and must be read as text, not as bool.
        /// </summary>
        [JsonProperty("buyer_accepts_marketing")] public string BuyerAcceptsMarketing { get; set; }
        [JsonProperty("cancel_reason")] public string CancelReason { get; set; }
        [JsonProperty("cancelled_at")] public string CancelledAt { get; set; }
        [JsonProperty("cart_token")] public string CartToken { get; set; }
        [JsonProperty("checkout_id")] public long? CheckoutId { get; set; }
        [JsonProperty("checkout_token")] public string CheckoutToken { get; set; }
        [JsonProperty("closed_at")] public string ClosedAt { get; set; }
        [JsonProperty("confirmed")] public string Confirmed { get; set; }
        [JsonProperty("contact_email")] public string ContactEmail { get; set; }
        [JsonProperty("created_at")] public string CreatedAt { get; set; }
        [JsonProperty("currency")] public string Currency { get; set; }
        [JsonProperty("customer_locale")] public string CustomerLocale { get; set; }
        [JsonProperty("device_id")] public long? DeviceId { get; set; }
        [JsonProperty("email")] public string Email { get; set; }
        [JsonProperty("financial_status")] public string FinancialStatus { get; set; }
        [JsonProperty("fulfillment_status")] public string FulfillmentStatus { get; set; }
        [JsonProperty("gateway")] public string Gateway { get; set; }
        [JsonProperty("landing_site")] public string LandingSite { get; set; }
        [JsonProperty("landing_site_ref")] public string LandingSiteRef { get; set; }
        /// <summary>
        /// location_id is text here, while Location.Id is a long.
        /// </summary>
        [JsonProperty("location_id")] public string LocationId { get; set; }
        [JsonProperty("note")] public string Note { get; set; }
        [JsonProperty("number")] public string Number { get; set; }
        [JsonProperty("order_number")] public string OrderNumber { get; set; }
        [JsonProperty("order_status_url")] public string OrderStatusUrl { get; set; }
        [JsonProperty("phone")] public string Phone { get; set; }
        [JsonProperty("presentment_currency")] public string PresentmentCurrency { get; set; }
        [JsonProperty("processed_at")] public string ProcessedAt { get; set; }
        [JsonProperty("processing_method")] public string ProcessingMethod { get; set; }
        [JsonProperty("reference")] public string Reference { get; set; }
        [JsonProperty("referring_site")] public string ReferringSite { get; set; }
        /// <summary>
        /// The JSON key "source_name" is read into Source.
        /// </summary>
        [JsonProperty("source_name")] public string Source { get; set; }
        [JsonProperty("source_identifier")] public string SourceIdentifier { get; set; }
        [JsonProperty("source_url")] public string SourceUrl { get; set; }
        /// <summary>
        /// Prices and totals stay text, e.g. "59.90"; callers parse them when they need numbers.
        /// </summary>
        [JsonProperty("subtotal_price")] public string SubTotalPrice { get; set; }
        [JsonProperty("tags")] public string Tags { get; set; }
        [JsonProperty("taxes_included")] public string TaxIncluded { get; set; }
        [JsonProperty("test")] public string Test { get; set; }
        [JsonProperty("token")] public string Token { get; set; }
        [JsonProperty("total_discounts")] public string TotalDiscounts { get; set; }
        [JsonProperty("total_line_items_price")] public string TotalLineItemsPrice { get; set; }
        [JsonProperty("total_price")] public string TotalPrice { get; set; }
        [JsonProperty("total_price_usd")] public string TotalPriceUSD { get; set; }
        [JsonProperty("total_tax")] public string TotalTax { get; set; }
        [JsonProperty("total_tip_received")] public string TotalTipReceived { get; set; }
        [JsonProperty("total_weight")] public string TotalWeight { get; set; }
        [JsonProperty("updated_at")] public string UpdatedAt { get; set; }
        [JsonProperty("user_id")] public long? UserId { get; set; }
        /// <summary>
        /// Nested objects and lists; a missing or null one leaves the property null.
        /// </summary>
        [JsonProperty("shipping_address")] public Address ShippingAddress { get; set; }
        [JsonProperty("billing_address")] public Address BillingAddress { get; set; }
        [JsonProperty("line_items")] public List<LineItem> LineItems { get; set; }
    }

    public class LineItem
    {
        [JsonProperty("id")] public long Id { get; set; }
        [JsonProperty("name")] public string Name { get; set; }
        [JsonProperty("origin_location")] public OriginLocation OriginLocation { get; set; }
        [JsonProperty("price")] public string Price { get; set; }
        /// <summary>
        /// fulfillable_quantity is text here, while quantity below is a decimal?, so the two are
        /// read differently.
        /// </summary>
        [JsonProperty("fulfillable_quantity")] public string FulfillableQuantities { get; set; }
        [JsonProperty("fulfillment_service")] public string FulfillmentService { get; set; }
        [JsonProperty("fulfillment_status")] public string FulfillmentStatus { get; set; }
        [JsonProperty("gift_card")] public string GiftCard { get; set; }
        [JsonProperty("grams")] public string Grams { get; set; }
        /// <summary>
        /// product_id and variant_id are nullable, so a line with null there still reads without
        /// error.
        /// </summary>
        [JsonProperty("product_id")] public long? ProductId { get; set; }
        /// <summary>
        /// A JSON 2 gives 2, and a null gives null rather than an error.
        /// </summary>
        [JsonProperty("quantity")] public decimal? Quantity { get; set; }
        [JsonProperty("requires_shipping")] public string RequiresShipping { get; set; }
        [JsonProperty("sku")] public string Sku { get; set; }
        [JsonProperty("taxable")] public string Taxable { get; set; }
        [JsonProperty("title")] public string Title { get; set; }
        [JsonProperty("total_discount")] public string TotalDiscount { get; set; }
        [JsonProperty("variant_id")] public long? VariantId { get; set; }
        [JsonProperty("variant_inventory_management")] public string VariantInventoryManagement { get; set; }
        [JsonProperty("variant_title")] public string VariantTitle { get; set; }
        [JsonProperty("vendor")] public string Vendor { get; set; }
    }

    public class OriginLocation
    {
        /// <summary>
        /// Nullable, so a null origin id reads as null instead of failing.
        /// </summary>
        [JsonProperty("id")] public long? Id { get; set; }
    }
}
