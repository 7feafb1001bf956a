/*
 * Create answer: the common result fields plus the new member's id, as PatientId.
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    public class FamilyMemberCreateResultRaw : ResultRaw
    {
        [JsonProperty("id")]
        public int PatientId { get; set; }
    }
}
