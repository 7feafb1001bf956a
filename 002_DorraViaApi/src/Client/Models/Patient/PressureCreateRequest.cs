using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Patient
{
    /// <summary>
    /// A new blood-pressure reading; the same keys as PressureRaw, without the id and conclusion
    /// the server gives it.
    /// </summary>
    public class PressureCreateRequest
    {
        [JsonProperty("fixDate")]
        public DateTime Date { get; set; }
        [JsonProperty("sadPressure")]
        public int Systolic { get; set; }
        [JsonProperty("dadPressure")]
        public int Diastolic { get; set; }
        [JsonProperty("pulse")]
        public int Pulse { get; set; }
        [JsonProperty("actionTypeId")]
        public PressureActions PressureAction { get; set; }
        [JsonProperty("atmPressure")]
        public int AtmospherePressure { get; set; }
    }
}
