/*
 * Request body a patient sends to update their own profile. It has the same fields as
 * ClientUpdateRequest except Id, and it carries Gender as the enum and the phone number under
 * "phoneNumber".
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    public class UserUpdateRequest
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
    }
}
