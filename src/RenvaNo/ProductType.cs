/*
 * Lookup row holding a product type name; Id is omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class ProductType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("typeName")]
		public string TypeName { get; set; }
	}
}
