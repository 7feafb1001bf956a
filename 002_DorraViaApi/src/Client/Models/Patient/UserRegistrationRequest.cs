/*
 * JSON body for self-registration. It has the same profile keys as the family-member create body,
 * plus password and passwordAgain. Both passwords are serialized as two separate fields; this
 * class does not compare them.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    /// <summary>
    /// Body sent when a user registers an account of their own.
    /// </summary>
    public class UserRegistrationRequest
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
        [JsonProperty("phoneNumber")]
        public string Phone { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("passwordAgain")]
        public string PasswordAgain { get; set; }
    }
}
