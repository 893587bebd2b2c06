/*
 * Request body naming a client, the alpha, beta and prod flags, and the last table, view and
 * stored-procedure update ids.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class DbScriptsRequest
	{
		[JsonProperty("clientId")]
		public string ClientId { get; set; }

		[JsonProperty("isAlpha")]
		public bool IsAlpha { get; set; }

		[JsonProperty("isBeta")]
		public bool IsBeta { get; set; }

		[JsonProperty("isProd")]
		public bool IsProd { get; set; }

		/// <summary>
		/// These ids have no default-value attribute, so 0 is written unless serializer settings
		/// drop defaults.
		/// </summary>
		[JsonProperty("lastTableUpdateId")]
		public int LastTableUpdateId { get; set; }

		[JsonProperty("lastViewUpdateId")]
		public int LastViewUpdateId { get; set; }

		[JsonProperty("lastStoredProcUpdateId")]
		public int LastStoredProcUpdateId { get; set; }
	}
}
