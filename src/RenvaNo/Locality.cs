/*
 * Maps a locality's abbreviation, name and whether shipping is taxable there; Id is omitted from
 * JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;


	public class Locality
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("abbreviation")]
		public string Abbreviation { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("shippingIsTaxable")]
		public bool ShippingIsTaxable { get; set; }
	}
}
