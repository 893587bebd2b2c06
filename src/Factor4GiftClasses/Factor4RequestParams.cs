/*
 * Carries the identifiers and credentials for one gift-card API call as plain strings, with no
 * JSON attributes, so it is not shaped as wire JSON.
 */
namespace EntityServices.Factor4GiftClasses
{
	public class Factor4RequestParams
	{
		public string ClientId { get; set; }
		public string LocationId { get; set; }
		public string TerminalId { get; set; }
		public string IntegrationAuth { get; set; }
		public string IntegrationPassword { get; set; }
		public string InitiatorId { get; set; }
		public string InitiatorPassword { get; set; }
		public string RequestId { get; set; }
		public string TransactionId { get; set; }
	}
}
