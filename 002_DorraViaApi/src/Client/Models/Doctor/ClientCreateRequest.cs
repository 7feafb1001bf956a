/*
 * Request body a doctor sends to create a patient account, containing the profile fields and the
 * password entered twice. Gender is sent as a raw int here, unlike the Gender enum in the update
 * requests, and nothing in this class checks that Password and PasswordAgain match.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Doctor
{
    public class ClientCreateRequest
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
        [JsonProperty("phoneNumber")]
        public string Phone { get; set; }
        [JsonProperty("gender")]
        public int Gender { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("passwordAgain")]
        public string PasswordAgain { get; set; }
    }
}
