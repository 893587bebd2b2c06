/*
 * Plain record for one inventory group of a company, with address, store number, short name,
 * workstation prefix, phone and region; with no JSON attributes, keys follow the property names.
 */
namespace EntityServices.RenvaNo
{
	public class InventoryGroup
	{
		public int Id { get; set; }
		public int CompanyId { get; set; }
		public string Name { get; set; }
		public string ClientId { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string Zip { get; set; }
		public string Country { get; set; }
		public string StoreNumber { get; set; }
		public string AbbreviatedName { get; set; }
		public string WorkstationPrefix { get; set; }
		public string Phone { get; set; }
		public string RegionName { get; set; }
	}
}
