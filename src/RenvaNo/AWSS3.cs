/*
 * Holds a company's S3 bucket name, account number, access key and secret key, plus default and
 * use-these flags, with explicit JSON keys that stay fixed even if properties are renamed.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using Newtonsoft.Json;

	public class AWSS3
	{
		/// <summary>
		/// Left out of serialized JSON while 0, so a record without an id is sent with no id key.
		/// </summary>
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("companyId")]
		public int CompanyId { get; set; }

		[JsonProperty("client_Id")]
		public string Client_Id { get; set; }

		[JsonProperty("accountNumber")]
		public string AccountNumber { get; set; }

		[JsonProperty("accessKey")]
		public string AccessKey { get; set; }

		[JsonProperty("s3BucketName")]
		public string S3BucketName { get; set; }

		[JsonProperty("isDefault")]
		public bool IsDefault { get; set; }

		/// <summary>
		/// Read and written under the key "createdDate", not the property name.
		/// </summary>
		[JsonProperty("createdDate")]
		public DateTime CreateDate { get; set; }

		[JsonProperty("modifyDate")]
		public DateTime ModifyDate { get; set; }

		[JsonProperty("useTheseCredentials")]
		public bool UseTheseCredentials { get; set; }

		[JsonProperty("secretAccessKey")]
		public string SecretAccessKey { get; set; }
	}
}
