/*
 * A ResultRaw response that adds the password hash read from "passwordHash".
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class HashResultRaw : ResultRaw
    {
        [JsonProperty("passwordHash")]
        public string PasswordHash { get; set; }
    }
}
