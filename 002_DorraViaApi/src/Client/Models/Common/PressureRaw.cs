/*
 * Maps one blood-pressure reading, including the conclusion id and name the server attached to it
 * and the atmospheric pressure at measurement time.
 */
using System;
using Newtonsoft.Json;

namespace DorraVia.Api.Client.Models.Common
{
    public class PressureRaw
    {
        [JsonProperty("pressureDataId")]
        public int Id { get; set; }

        [JsonProperty("fixDate")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Systolic and Diastolic are read from the wire keys "sadPressure" and "dadPressure".
        /// </summary>
        [JsonProperty("sadPressure")]
        public int Systolic { get; set; }

        [JsonProperty("dadPressure")]
        public int Diastolic { get; set; }

        [JsonProperty("pulse")]
        public int Pulse { get; set; }

        [JsonProperty("pressureConclusionId")]
        public int PressureConclusionId { get; set; }

        [JsonProperty("pressureConclusionName")]
        public string PressureConclusionName { get; set; }

        /// <summary>
        /// The numeric "actionTypeId" is deserialized straight into the PressureActions enum, so an
        /// id outside the enum's named values still arrives as that raw number.
        /// </summary>
        [JsonProperty("actionTypeId")]
        public PressureActions PressureAction { get; set; }

        [JsonProperty("atmPressure")]
        public int AtmospherePressure { get; set; }
    }
}
