/*
 * Deserializes a doctor's list of cardiograms in which each record also carries the identity of
 * its patient, so no separate client lookup is needed to label a row. The wrapper reads the list
 * from the singular key "cardiogram". Each record repeats the scores, colour codes and review
 * flags of CardiogramRaw, but the type is called CardiogramType here rather than ResearchType. It
 * adds the detail fields G9, G7, G3PlusG4, DetailedCode and MaxAlt, the patient's names, birthday
 * and clientId, and the text of the third report.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DorraVia.Api.Client.Models.Doctor
{
    public class CardiogramsWithClientRaw : ResultRaw
    {
        [JsonProperty("cardiogram")]
        public List<CardiogramWithClientRaw> Cardiograms { get; set; }
    }

    /// <summary>
    /// System.DateTime is written out in full because this file has no using System directive.
    /// </summary>
    public class CardiogramWithClientRaw
    {
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("cardiogramDate")]
        public System.DateTime Date { get; set; }
        [JsonProperty("cardiogramCommentText")]
        public string Comment { get; set; }
        [JsonProperty("myocardium")]
        public int Myocardium { get; set; }
        [JsonProperty("rhythm")]
        public int Rhythm { get; set; }
        [JsonProperty("pulse")]
        public int Pulse { get; set; }
		[JsonProperty("myocardiumColor")]
		public int MyocardiumColor { get; set; }
		[JsonProperty("rhythmColor")]
		public int RhythmColor { get; set; }
		[JsonProperty("pulseColor")]
		public int PulseColor { get; set; }
		[JsonProperty("isCheckedByDoctor")]
        public bool IsCheckedByDoctor { get; set; }
        [JsonProperty("sendedToDoctor")]
        public bool IsSendedToDoctor { get; set; }
        [JsonProperty("cardiogramType")]
        public int CardiogramType { get; set; }
		/// <summary>
		/// G9, G7 and G3PlusG4 are plain integers read from the keys "g9", "g7" and "g3PlusG4".
		/// </summary>
		[JsonProperty("g9")]
		public int G9 { get; set; }
		[JsonProperty("g7")]
		public int G7 { get; set; }
		[JsonProperty("g3PlusG4")]
		public int G3PlusG4 { get; set; }
		[JsonProperty("detailedCode")]
		public string DetailedCode { get; set; }
		[JsonProperty("maxAlt")]
		public int MaxAlt { get; set; }
		[JsonProperty("lastname")]
        public string LastName { get; set; }
        [JsonProperty("firstname")]
        public string FirstName { get; set; }
        [JsonProperty("middlename")]
        public string MiddleName { get; set; }
        [JsonProperty("birthday")]
        public System.DateTime Birthday { get; set; }
        [JsonProperty("clientId")]
        public int ClientId { get; set; }
        /// <summary>
        /// Report holds the third report as a single string from "textReport3", not as the
        /// ReportRaw array that ResearchDetailRaw uses.
        /// </summary>
        [JsonProperty("textReport3")]
        public string Report { get; set; }
    }
}
