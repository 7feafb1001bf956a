/*
 * Holds the signed-in user's own profile as returned by the server. Gender is deserialized into
 * the Gender enum, Json.NET's default accepts either its number or its name, Birthday becomes a
 * DateTime, and Lang is kept as the raw language string.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class UserRaw
    {
        [JsonProperty("lastname")]
        public string LastName { get; set; }
        [JsonProperty("firstname")]
        public string FirstName { get; set; }
        [JsonProperty("middlename")]
        public string MiddleName { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("birthday")]
        public DateTime Birthday { get; set; }
        [JsonProperty("gender")]
        public Gender Gender { get; set; }
        [JsonProperty("accountId")]
        public int AccountId { get; set; }
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
        [JsonProperty("lang")]
        public string Lang { get; set; }
    }
}
