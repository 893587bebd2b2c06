/*
 * Request body pairing a client id with a connection string, under the keys clientId and
 * connectionString.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class UpdateConnectionStringRequest
	{
		[JsonProperty("clientId")]
		public string ClientId { get; set; }

		[JsonProperty("connectionString")]
		public string ConnectionString { get; set; }
	}
}
