/*
 * Models the JSON body for a product update, read and written through Newtonsoft.Json attributes.
 * It can be built empty or copied from a Product, which carries over only id, title, vendor and
 * variants.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.ZendeVoModels
{
    [JsonObject("product")]
    public class UpdateProduct
    {
        private string _title;
        public UpdateProduct() { }

        public UpdateProduct(Product selectedProduct)
        {
            Id = selectedProduct.Id;
            Title = selectedProduct.Title;
            Vendor = selectedProduct.Vendor;
            Variants = selectedProduct.Variants;
        }

        /// <summary>
        /// With Ignore, an Id of 0 is left out of the JSON, as are null strings and a null Variants
        /// list below.
        /// </summary>
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public long Id { get; set; }

        /// <summary>
        /// Title has no Ignore setting, so it is always written, and the getter turns null into "".
        /// </summary>
        [JsonProperty("title")]
        public string Title
        {
            get => string.IsNullOrEmpty(_title) ? "" : _title;
            set => _title = value;
        }

        [JsonProperty("sub_description1", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SubDescription1 { get; set; }

        [JsonProperty("sub_description2", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SubDescription2 { get; set; }

        [JsonProperty("sub_description3", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SubDescription3 { get; set; }

        [JsonProperty("body_html", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string BodyHtml { get; set; }

        [JsonProperty("vendor", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Vendor { get; set; }

        [JsonProperty("variants", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<Variant> Variants { get; set; }
    }
}
