using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    /// <summary>
    /// Body that sets the comment text of one recording.
    /// </summary>
    public class ResearchCommentRequest
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("cardiogramCommentText")]
        public string Comment { get; set; }
    }
}
