/*
 * Lookup row for a return type with enum value, name and definition.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class ReturnType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		/// <summary>
		/// These three have no JsonProperty, so they serialize under their C# names, e.g.
		/// "EnumValue".
		/// </summary>
		public int EnumValue { get; set; }
		public string Name { get; set; }
		public string Definition { get; set; }
	}
}
