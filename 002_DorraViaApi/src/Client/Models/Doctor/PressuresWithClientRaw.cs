/*
 * Deserializes a doctor's list of blood-pressure readings in which each record also carries its
 * patient's names, birthday and clientId. The wrapper reads the list from the key "pressures".
 * Each reading mirrors PressureRaw and additionally includes the display name of the action type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace DorraVia.Api.Client.Models.Doctor
{
    public class PressuresWithClientRaw : ResultRaw
    {
        [JsonProperty("pressures")]
        public List<PressureWithClientRaw> Pressures { get; set; }
    }

    /// <summary>
    /// System.DateTime is spelled out in full because the file does not import System.
    /// </summary>
    public class PressureWithClientRaw
    {
        [JsonProperty("pressureDataId")]
        public int Id { get; set; }
        [JsonProperty("fixDate")]
        public System.DateTime Date { get; set; }
        [JsonProperty("sadPressure")]
        public int Systolic { get; set; }
        [JsonProperty("dadPressure")]
        public int Diastolic { get; set; }
        [JsonProperty("pulse")]
        public int Pulse { get; set; }
		/// <summary>
		/// actionTypeId is deserialized into the PressureActions enum, and actionTypeName carries
		/// the server's display text for the same action.
		/// </summary>
		[JsonProperty("actionTypeId")]
		public PressureActions PressureAction { get; set; }
		[JsonProperty("actionTypeName")]
		public string PressureActionName { get; set; }
		[JsonProperty("atmPressure")]
		public int AtmospherePressure { get; set; }
        [JsonProperty("pressureConclusionId")]
        public int PressureConclusionId { get; set; }
        [JsonProperty("pressureConclusionName")]
        public string PressureConclusionName { get; set; }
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
    }
}
