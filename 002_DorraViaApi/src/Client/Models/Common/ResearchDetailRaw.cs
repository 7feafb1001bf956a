/*
 * Holds the full result of one cardiogram study: the scores and colour codes, three report arrays
 * of styled text lines, image URLs, pressure values and a detailed code. GetIndexOfES pulls one
 * number out of the third report by fixed position.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class ResearchDetailRaw
    {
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

        /// <summary>
        /// Each report is an array of ReportRaw lines, and each line carries its own type, font,
        /// colour and text.
        /// </summary>
        [JsonProperty("report1")]
        public ReportRaw[] Report1 { get; set; }
        [JsonProperty("report2")]
        public ReportRaw[] Report2 { get; set; }
        [JsonProperty("report3")]
        public ReportRaw[] Report3 { get; set; }

        [JsonProperty("leftHeartPortretUrl")]
        public string LeftHeartPortretUrl { get; set; }

        [JsonProperty("rightHeartPortretUrl")]
        public string RightHeartPortretUrl { get; set; }

        [JsonProperty("cardiogramImageUrl")]
        public string CardiogramImageUrl { get; set; }

        [JsonProperty("sadPressure")]
        public int SadPressure { get; set; }

        [JsonProperty("dadPressure")]
        public int DadPressure { get; set; }

		[JsonProperty("detailedCode")]
		public string DetailedCode { get; set; }

		[JsonProperty("maxAlt")]
		public int MaxAlt { get; set; }

		/// <summary>
		/// Works only when Report3 is non-null, has at least 43 entries and entry 42 has a non-null
		/// Message; otherwise it throws instead of returning.
		/// </summary>
		public int GetIndexOfES()
        {
            // TryParse sets its out value to 0 on failure, so a Message of " 17 " yields 17 after
            // Trim, while "n/a" yields 0, the same result as a literal "0".
            int.TryParse(Report3[42].Message.Trim(), out int indexOfES);
            return indexOfES;
        }

        /// <summary>
        /// The JSON keys here are capitalized ("Type", "Font", "Color", "Message"), unlike the
        /// camelCase keys used elsewhere in these models.
        /// </summary>
        public class ReportRaw
        {
            [JsonProperty("Type")]
            public int Type { get; set; }

            [JsonProperty("Font")]
            public int Font { get; set; }

            [JsonProperty("Color")]
            public string Color { get; set; }

            [JsonProperty("Message")]
            public string Message { get; set; }
        }
    }
}
