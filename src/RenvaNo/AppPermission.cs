/*
 * Describes one permission with a display name, an enabled flag and alpha, beta and prod flags, as
 * a JSON record.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using Newtonsoft.Json;

	public class AppPermission
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)] 
		public int Id { get; set; }

		[JsonProperty("display")]
		public string Display { get; set; }

		[JsonProperty("isEnabled")]
		public bool IsEnabled { get; set; }

		[JsonProperty("isAlpha")]
		public bool IsAlpha { get; set; }

		[JsonProperty("isBeta")]
		public bool IsBeta { get; set; }

		[JsonProperty("isProd")]
		public bool IsProd { get; set; }

		/// <summary>
		/// Created and Updated are omitted from serialized JSON while they hold DateTime.MinValue,
		/// as Id is while 0.
		/// </summary>
		[JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime Created { get; set; }

		[JsonProperty("updated", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime Updated { get; set; }
	}
}
