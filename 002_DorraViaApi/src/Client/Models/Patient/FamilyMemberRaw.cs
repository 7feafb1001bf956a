/*
 * Shape that Newtonsoft fills from one family-member entry in the server's JSON, binding each
 * property to the key in its JsonProperty.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    /// <summary>
    /// A family member as listed for the patient who keeps them.
    /// </summary>
    public class FamilyMemberRaw
    {
        /// <summary>
        /// A key missing from the JSON leaves its property at the default: 0 for ClientId, null for
        /// the strings and DateTime.MinValue for Birthday.
        /// </summary>
        [JsonProperty("clientId")]
        public int ClientId { get; set; }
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
        /// <summary>
        /// Same phoneNumber key that the request bodies write from their Phone property.
        /// </summary>
        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }
}
