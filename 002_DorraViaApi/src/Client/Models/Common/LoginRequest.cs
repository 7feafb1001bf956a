/*
 * Request body that serializes the credentials under the JSON keys "login" and "password".
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class LoginRequest
    {
        [JsonProperty("login")]
        public string UserLogin { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
    }
}
