/*
 * JSON body for changing a family member, with the same keys and types as the create body plus id.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    /// <summary>
    /// Family member update; Id picks which one is changed.
    /// </summary>
    public class FamilyMemberUpdateRequest
    {
        /// <summary>
        /// FamilyMemberRaw names a member by clientId, but this body sends its key as id. An Id
        /// left unset still goes out as id 0.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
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
        public Gender Gender { get; set; }
    }
}
