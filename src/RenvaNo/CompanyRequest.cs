/*
 * Request input carrying one required client id.
 */
namespace EntityServices.RenvaNo
{
	using System.ComponentModel.DataAnnotations;

	public class CompanyRequest
	{
		/// <summary>
		/// Validation fails on null, empty or whitespace-only values.
		/// </summary>
		[Required]
		public string ClientId { get; set; }
	}
}
