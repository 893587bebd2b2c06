/*
 * Wraps the ZendeVo models in the one-key JSON envelopes the store's API sends and expects, and
 * holds two result containers for callers. Request classes and some wrappers take their model in a
 * constructor, and Json.NET writes it under the key named by JsonProperty. Each response class
 * reads one top-level key of a reply. InventoryLevelContainer and OrderContainer are not JSON
 * shapes: they carry the outcome of one inventory set call, or one order turned into entity rows.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RT2_5.Models;

namespace EntityServices.ZendeVoModels.Containers
{
    /// <summary>
    /// Outcome of one inventory_levels/set call: the level the store answered with, and a log text.
    /// </summary>
    public class InventoryLevelContainer
    {
        public InventoryLevel InventoryLevel { get; set; }
        public bool Success { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so log text can be appended without a null
        /// check.
        /// </summary>
        public string LogString { get; set; } = string.Empty;
    }

    /// <summary>
    /// A web order turned into entities: the order row and its line item rows.
    /// </summary>
    public class OrderContainer
    {
        public OctopusOrder Order { get; set; }
        /// <summary>
        /// Starts as an empty list, so line item rows can be added without creating it first.
        /// </summary>
        public List<OctopusLineItem> OrderItems { get; set; } = new List<OctopusLineItem>();
    }

    public class CustomCollectionWrapper
    {
        public CustomCollectionWrapper() { }
        public CustomCollectionWrapper(CustomCollection customCollection) { Custom_Collection = customCollection; }
        [JsonProperty("custom_collection")] public CustomCollection Custom_Collection { get; set; }
    }

    public class CollectWrapper
    {
        public CollectWrapper() { }
        /// <summary>
        /// CollectWrapper(new Collect { ProductId = 5, CollectionId = 9 }) is written as
        /// {"collect":{"product_id":5,"collection_id":9}}; the zero Id is left out.
        /// </summary>
        public CollectWrapper(Collect collect) { Collect = collect; }
        [JsonProperty("collect")] public Collect Collect { get; set; }
    }

    public class CreateImageWrapper
    {
        public CreateImageWrapper() { }
        public CreateImageWrapper(Image image) { Image = image; }
        [JsonProperty("image")] public Image Image { get; set; }
    }

    public class InventoryLevelWrapper
    {
        [JsonProperty("inventory_level")] public InventoryLevel InventoryLevel { get; set; }
    }
}

namespace EntityServices.ZendeVoModels.Requests
{
    public class CreateProductRequest
    {
        [JsonProperty("product")] public Product Product { get; set; }
    }

    public class UpdateProductRequest
    {
        public UpdateProductRequest() { }
        public UpdateProductRequest(UpdateProduct product) { Product = product; }
        [JsonProperty("product")] public UpdateProduct Product { get; set; }
    }

    public class CreateVariantRequest
    {
        [JsonProperty("variant")] public Variant Variant { get; set; }
    }

    public class UpdateVariantRequest
    {
        public UpdateVariantRequest() { }
        public UpdateVariantRequest(UpdateVariant variant) { Variant = variant; }
        [JsonProperty("variant")] public UpdateVariant Variant { get; set; }
    }
}

namespace EntityServices.ZendeVoModels.Responses
{
    public class ShopResponse
    {
        [JsonProperty("shop")] public Shop Shop { get; set; }
    }

    public class CountResponse
    {
        /// <summary>
        /// Reads a reply of the form {"count":42} into Count 42.
        /// </summary>
        [JsonProperty("count")] public int Count { get; set; }
    }

    public class SingleProductResponse
    {
        [JsonProperty("product")] public Product Product { get; set; }
    }

    public class ProductResponse
    {
        /// <summary>
        /// The "products" key holds a list, even though the property name is singular;
        /// MultiVariantResponse.Variant is the same for "variants".
        /// </summary>
        [JsonProperty("products")] public List<Product> Product { get; set; }
    }

    public class CustomCollectionResponse
    {
        [JsonProperty("custom_collections")] public List<CustomCollection> CustomCollections { get; set; }
    }

    public class VariantResponse
    {
        [JsonProperty("variant")] public Variant Variant { get; set; }
    }

    public class MultiVariantResponse
    {
        [JsonProperty("variants")] public List<Variant> Variant { get; set; }
    }

    public class LocationsResponse
    {
        [JsonProperty("locations")] public List<Location> Locations { get; set; }
    }

    public class CustomerResponse
    {
        [JsonProperty("customer")] public Customer Customer { get; set; }
    }

    public class ImageResponse
    {
        [JsonProperty("image")] public Image Image { get; set; }
    }

    /// <summary>
    /// Same shape as ImageResponse: one image under the "image" key.
    /// </summary>
    public class ResponseImage
    {
        [JsonProperty("image")] public Image Image { get; set; }
    }
}
