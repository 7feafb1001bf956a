/*
 * Standard result with the family members listed under the patients key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    public class FamilyMembersWrapperRaw : ResultRaw
    {
        [JsonProperty("patients")]
        public List<FamilyMemberRaw> Patients { get; set; }
    }
}
