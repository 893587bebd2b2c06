/*
 * Wraps a client id as the JSON body {"clientId": ...}, set only through its constructor.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;


	public class ClientIdRequest
	{
		public ClientIdRequest(string clientId)
		{
			this.ClientId = clientId;
		}

		[JsonProperty("clientId")]
		public string ClientId { get; set; }
	}
}
