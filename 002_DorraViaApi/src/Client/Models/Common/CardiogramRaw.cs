/*
 * Maps one cardiogram record from JSON through Json.NET attributes, so the C# names can differ
 * from the wire keys (for example Comment, Date and ResearchType). Besides the scores, it carries
 * a colour code for each score and flags showing whether the record was sent to and checked by a
 * doctor.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class CardiogramRaw
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Json.NET leaves a property untouched when its key is absent from the JSON, so -1 remains
        /// and marks a record without "ecgId".
        /// </summary>
        [JsonProperty("ecgId")]
        public int EcgId { get; set; } = -1;

        /// <summary>
        /// Marked Obsolete, so any code that reads or writes Type gets a compiler warning;
        /// "cardiogramType" is read into ResearchType.
        /// </summary>
        [Obsolete]
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("cardiogramDate")]
        public DateTime Date { get; set; }

        [JsonProperty("myocardium")]
        public int Myocardium { get; set; }

        [JsonProperty("rhythm")]
        public int Rhythm { get; set; }

        [JsonProperty("pulse")]
        public int Pulse { get; set; }

        [JsonProperty("cardiogramCommentText")]
        public string Comment { get; set; }

		[JsonProperty("myocardiumColor")]
		public int MyocardiumColor { get; set; }

		[JsonProperty("rhythmColor")]
		public int RhythmColor { get; set; }

		[JsonProperty("pulseColor")]
		public int PulseColor { get; set; }

		[JsonProperty("cardiogramType")]
		public int ResearchType { get; set; }

		[JsonProperty("isCheckedByDoctor")]
        public bool IsCheckedByDoctor { get; set; }

        [JsonProperty("sendedToDoctor")]
        public bool IsSendedToDoctor { get; set; }
    }
}
