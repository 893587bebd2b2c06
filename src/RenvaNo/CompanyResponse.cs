/*
 * Holds one company's settings as plain properties with no JSON attributes, so wire names follow
 * serializer settings: ids, name, connection string, remote base URL, operating version and
 * feature switches.
 */
namespace EntityServices.RenvaNo
{
	using System;

	public class CompanyResponse
	{
		public int CompanyId { get; set; }
		public int AccountId { get; set; }
		public string ClientId { get; set; }
		public string CompanyName { get; set; }
		public string ConnectionString { get; set; }
		public string RemoteBaseUrl { get; set; }
		public string OperatingVersion { get; set; }
		public bool Active { get; set; }
		public bool IsLAN { get; set; }
		public bool EnableEstimates { get; set; }
		public bool EnableServiceOrders { get; set; }
		public bool EnableWebOrders { get; set; }
		public bool EnableSalesOrders { get; set; }
		public bool EnableTransfers { get; set; }
		public bool EnableBi { get; set; }
		public bool ReceivesUpdates { get; set; }
		public bool AllowCreateInventory { get; set; }
		public bool EnableAccounting { get; set; }
		/// <summary>
		/// Non-nullable, so a value absent from the input stays DateTime.MinValue.
		/// </summary>
		public DateTime CreateDate { get; set; }
		public DateTime ModifyDate { get; set; }
	}
}
