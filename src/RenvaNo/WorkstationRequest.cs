/*
 * Describes a workstation by client, inventory group and tablet flag, with optional id, name and
 * machine name.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class WorkstationRequest
	{
		/// <summary>
		/// Id, name and machine name are dropped from JSON while 0 or null; client id, group id and
		/// tablet flag carry no such attribute.
		/// </summary>
		[JsonProperty("workstationId", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int WorkstationId { get; set; }

		[JsonProperty("workstationName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string WorkstationName { get; set; }

		[JsonProperty("clientId")]
		public string ClientId { get; set; }

		[JsonProperty("inventoryGroupId")]
		public int InventoryGroupId { get; set; }

		[JsonProperty("machineName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string MachineName { get; set; }

		[JsonProperty("isTablet")]
		public bool IsTablet { get; set; }
	}
}
