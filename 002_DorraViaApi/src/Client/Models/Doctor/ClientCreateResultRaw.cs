/*
 * A ResultRaw response carrying the new patient's id, read from "id".
 */
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Doctor
{
    public class ClientCreateResultRaw : ResultRaw
    {
        [JsonProperty("id")]
        public int PatientId { get; set; }
    }
}
