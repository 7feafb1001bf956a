/*
 * One family member wrapped in a standard result under the familyMember key.
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    public class FamilyMemberWrapperRaw : ResultRaw
    {
        [JsonProperty("familyMember")]
        public FamilyMemberRaw FamilyMember { get; set; }
    }
}
