/*
 * Request body pairing a client id, sent as "client_Id", with a 64-bit inventory group id.
 */
namespace EntityServices.RenvaNo
{
    using Newtonsoft.Json;

    public class UpdateInventoryGroupInvGroupId
    {
        [JsonProperty("client_Id")]
        public string ClientId { get; set; }

        [JsonProperty("invGroupId")]
        public long InvGroupId { get; set; }
    }

}
