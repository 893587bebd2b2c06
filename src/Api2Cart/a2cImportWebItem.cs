/*
 * Holds one web item for import: store key, item and variant ids, web SKU, name and variant SKU.
 */
namespace EntityServices.Api2Cart
{
    public class a2cImportWebItem
    {
        public a2cImportWebItem()
        {

        }

        public string store_key { get; set; }

        public string Id { get; set; }

        public string variant_id { get; set; }

        public string WebSku { get; set; }

        public string WebName { get; set; }

        public string WebVariantSku { get; set; }
    }
}
