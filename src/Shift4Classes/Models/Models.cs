/*
 * Plain data classes that Newtonsoft.Json maps to and from JSON. Each property name is used
 * exactly as its JSON key because none sets a PropertyName, so renaming a property changes the key
 * on the wire. Every property carries NullValueHandling.Ignore: null members are left out when
 * serializing, and JSON nulls are skipped when deserializing, so the property keeps its default.
 * Some classes nest others: cardResponse holds cardBalance, cardSecurityCode and cardToken, and
 * RequestAccessToken holds RequestCredential.
 */
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    public class brandTokenObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string assuranceLevel { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string panLast4 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string acctRangeStatus { get; set; }
    }
    public class cardBalance
    {
        /// <summary>
        /// decimal can never be null, so Ignore has no effect here. An unset amount is still
        /// written, as 0, and a JSON null for it is skipped, leaving 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
    }
    public class cardOnFileObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string recurringExpiry { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string recurringFrequency { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string indicator { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string usageIndicator { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string scheduledIndicator { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string transactionId { get; set; }
    }
    public class cardResponse
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string entryMode { get; set; }
        /// <summary>
        /// Nullable, so an expiration date that was never set is omitted from the output instead of
        /// being written as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? expirationDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string levelResult { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string present { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        /// <summary>
        /// When these nested objects are null, the whole key is dropped. A payload without a
        /// balance section deserializes with balance left null, so readers must check before using
        /// balance.amount.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardBalance balance { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardSecurityCode securityCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardToken token { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deactivationReason { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string trackData { get; set; }
    }
    public class cardSecurityCode
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string result { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string valid { get; set; }
    }
    public class cardToken
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }
    public class clerk
    {
        /// <summary>
        /// long can never be null, so numericId is always written, as 0 when never assigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long numericId { get; set; }
    }
    public class customer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastName { get; set; }
    }

    public class device
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string terminalId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promptPostalCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promptCardSecurityCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promptStreetNumber { get; set; }
    }
    /// <summary>
    /// Same three properties, and so the same JSON keys, as hostResponseObject below. Either class
    /// deserializes an identical payload the same way.
    /// </summary>
    public class hostReponseObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reasonCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reasonDescription { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reattemptPermission { get; set; }
    }
    public class hostResponseObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reasonCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reasonDescription { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string reattemptPermission { get; set; }
    }
    public class purchaseCard
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string customerReference { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string destinationPostalCode { get; set; }
        /// <summary>
        /// A null array is omitted. An empty array is not null, so it is still written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] productDescriptors { get; set; }
    }
    public class receiptObject
    {
        /// <summary>
        /// Each member is optional on its own. An entry with only key set serializes as a
        /// one-member object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string key { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string printName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string printValue { get; set; }
    }
    public class RequestAccessToken
    {
        /// <summary>
        /// Kept as a string, so its text passes through without any date parsing or formatting by
        /// this class.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string dateTime { get; set; }
        /// <summary>
        /// A null credential removes the credential key altogether rather than sending an empty
        /// object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public RequestCredential credential { get; set; }
    }
    public class amount
    {
        /// <summary>
        /// tax and total are non-nullable, so both are always written, as 0 when unset. The
        /// nullable cashback, surcharge and tip below appear only when assigned. For example,
        /// setting only total to 12.50 yields tax 0 and total 12.50, with no cashback, surcharge or
        /// tip keys.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal tax { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal total { get; set; }
        /// <summary>
        /// Assigning 0 here is not the same as leaving it null: 0 is written as a key with value 0,
        /// while null drops the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? cashback { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? surcharge { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? tip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string taxIndicator { get; set; }
    }
    public class RequestCredential
    {
        /// <summary>
        /// Either field left null is omitted from the credential object, so a credential with only
        /// clientGuid set serializes with just that key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string authToken { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string clientGuid { get; set; }
    }

}
