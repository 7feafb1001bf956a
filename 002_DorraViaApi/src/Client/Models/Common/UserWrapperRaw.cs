/*
 * A ResultRaw response that wraps the user profile found under "clientInfo".
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class UserWrapperRaw : ResultRaw
    {
        [JsonProperty("clientInfo")]
        public UserRaw ClientInfo { get; set; }
    }
}
