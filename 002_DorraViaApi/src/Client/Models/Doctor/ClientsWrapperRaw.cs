/*
 * A ResultRaw response listing patients under the singular JSON key "client".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Doctor
{
    public class ClientsWrapperRaw : ResultRaw
    {
        [JsonProperty("client")]
        public List<ClientRaw> Clients { get; set; }
    }
}
