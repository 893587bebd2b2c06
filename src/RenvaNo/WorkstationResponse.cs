/*
 * Carries a workstation's identity and license state: POS and HO switches, license validity, trial
 * flag and dates, web-module and tablet flags, and a license token.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using Newtonsoft.Json;

	public class WorkstationResponse 
	{
		/// <summary>
		/// The only constructor, so callers must pass an instance; there is no parameterless form.
		/// </summary>
		public WorkstationResponse(WorkstationResponse item)
		{ }

		[JsonProperty("workstationId")]
		public int WorkstationId { get; set; }

		[JsonProperty("clientId")]
		public string ClientId { get; set; }
		
		[JsonProperty("workstationName")]
		public string WorkstationName { get; set; }

		[JsonProperty("machineName")]
		public string MachineName { get; set; }

		/// <summary>
		/// JSON keys are exactly "poS_Enabled" and "hO_Enabled", with those casings.
		/// </summary>
		[JsonProperty("poS_Enabled")]
		public bool POS_Enabled { get; set; }

		[JsonProperty("hO_Enabled")]
		public bool HO_Enabled { get; set; }

		[JsonProperty("validLicense")]
		public bool ValidLicense { get; set; }

		[JsonProperty("isTrialLicense")]
		public bool IsTrialLicense { get; set; }

		[JsonProperty("isWebModule")]
		public bool IsWebModule { get; set; }

		[JsonProperty("isTablet")]
		public bool IsTablet { get; set; }

		/// <summary>
		/// Nullable, so trial dates can be absent and read as null.
		/// </summary>
		[JsonProperty("trialStartDate")]
		public DateTime? TrialStartDate { get; set; }

		[JsonProperty("trialEndDate")]
		public DateTime? TrialEndDate { get; set; }

		[JsonProperty("licenseToken")]
		public string LicenseToken { get; set; }
	}
}
