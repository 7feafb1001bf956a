using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models
{
    /// <summary>
    /// Common part of every service answer: its kind, code and message.
    /// </summary>
    public class ResultRaw
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("code")]
        public int Code { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
