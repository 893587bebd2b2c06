/*
 * A property bag for one product image: id, product_id, image name, type, url and content.
 */
namespace EntityServices.Api2Cart
{
    public class a2cImageData
    {
        public a2cImageData()
        {

        }

        public string id { get; set; }

        public string product_id { get; set; }

        public string image_name { get; set; }

        public string type { get; set; }

        public string url { get; set; }

        public string content { get; set; }
    }
}
